/*
 * Builds one XML file of sales-tax data for a batch of invoices and writes it to a shared folder.
 * doXML_withFilter walks the invoice numbers in the record set. For the GCS function name it hands
 * each invoice to processGCS, which splits the invoice subtotal into four value columns. Otherwise
 * it compares each line item's configured tax codes, loaded by addItemTaxCodes into the Temp
 * table, with the codes actually charged on the invoice, flagged by setChargedItemTaxCodes, and
 * records the codes that were not charged together with the invoice and customer details. Temp is
 * shared state: it has to be filled before it is flagged. At the end the settings date range is
 * added and the whole DataSetTax is written with its schema.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.IO;
using System.Reflection;

namespace ZenriLia
{
    /// <summary>
    /// Has only static members; addItemTaxCodes and setChargedItemTaxCodes build their own commands
    /// on the connection passed in, while processGCS reuses the caller's command.
    /// </summary>
    class TaxSalesCommon
    {
        #region doXML
        /// <summary>
        /// Invoice numbers come from tblRecords[i].sLinkID and the optional date range from
        /// tblSettings[0]. The GCS path is taken only when sFunctionName equals "TAX_SALESTAXGCS"
        /// exactly (case-sensitive).
        /// </summary>
        public static void doXML_withFilter(DataSetStandardReport dsRecords, int lngExtendedCheck, string sFunctionName)
        {
            string sSQL = "";
            string sInvoiceNumber = "";
            string sInvoiceType = "";
            // Collects the results for every invoice in the batch; it is written to disk once,
            // after the loop.
            DataSetTax dsInvoice = new DataSetTax();
            // One connection is opened here for the whole batch and passed to the helpers; it is
            // disposed only after the XML file has been written.
            OleDbConnection dbConn = new OleDbConnection(db.ConnectionString);
            dbConn.Open();
            OleDbCommand dbCommand = new OleDbCommand();
            OleDbCommand dbUpdateCommand = new OleDbCommand();
            dbCommand.Connection = dbConn;
            // Reused for each successive query; the code closes every reader before the next query
            // runs on the same command.
            OleDbDataReader dataReader = null;

            #region New doXML
            for (int i = 0; i < dsRecords.tblRecords.Count; i++)
            {
                // The try sits inside the loop, so a failure on one invoice is logged and the loop
                // goes on with the next invoice.
                try
                {
                    // Becomes true once any line item has a configured tax code that was not
                    // charged; only then are the invoice header and customer rows loaded for this
                    // invoice.
                    bool bIncomplete = false;
                    string sItemSelected = "";
                    string sItemQty = "";
                    double dQuantity = 0;
                    double dPrice = 0;
                    bool dYorN = false;
                    sInvoiceNumber = dsRecords.tblRecords[i].sLinkID.ToString();
                    if (sFunctionName.Equals("TAX_SALESTAXGCS"))
                    {
                        // The reader is passed by value, so the reader processGCS opens and closes
                        // does not change this method's dataReader variable.
                        processGCS(sInvoiceNumber, dataReader, dbCommand, dsInvoice);
                    }
                    else
                    {
                        // The LEFT OUTER JOIN gives one row per line-item detail, or one row with
                        // null detail columns for a line without details. Only lines with dblQS >
                        // 0 are included. Sorting by item number keeps all rows of one item
                        // together, which the change-of-item test below depends on.
                        sSQL = "SELECT tblInvoiceLineItem.strItemNumber, tblInvoiceLineItemDetail.strSerialNumber, tblInvoiceLineItemDetail.dblQuantity, tblInvoiceLineItemDetail.dblCost, tblInvoiceLineItem.ysnSerialized "
                            + "FROM tblInvoiceLineItem LEFT OUTER JOIN "
                            + " tblInvoiceLineItemDetail ON tblInvoiceLineItem.lngLineNumber = tblInvoiceLineItemDetail.lngLineNumber "
                            + "WHERE  (tblInvoiceLineItem.strInvoiceNumber = '" + quoteSql(sInvoiceNumber) + "') AND (tblInvoiceLineItem.dblQS > 0) ORDER BY tblInvoiceLineItem.strItemNumber";

                        dataReader = db.getDataReader(dbCommand, sSQL);
                        while (dataReader.Read())
                        {
                            // sItemQty receives the strSerialNumber text, and that text is later
                            // stored in the strSerialNumber column of the output rows.
                            sItemQty = dataReader["strSerialNumber"].ToString();
                            // A null quantity or cost is recorded as 0.
                            dQuantity = Convert.IsDBNull(dataReader["dblQuantity"]) ? 0 : Convert.ToDouble(dataReader["dblQuantity"]);
                            dPrice = Convert.IsDBNull(dataReader["dblCost"]) ? 0 : Convert.ToDouble(dataReader["dblCost"]);
                            dYorN = Convert.ToBoolean(dataReader["ysnSerialized"]);
                            // On the first row of an invoice, the tax codes of the first item are
                            // loaded and flagged. The equality test below then sends this row to
                            // the else branch.
                            if (string.IsNullOrEmpty(sItemSelected))
                            {
                                sItemSelected = dataReader["strItemNumber"].ToString();
                                addItemTaxCodes(dsInvoice, sItemSelected, dbConn);
                                setChargedItemTaxCodes(dsInvoice, sItemSelected, sInvoiceNumber, dbConn);
                            }
                            // A new item number means a new item, so its codes are reloaded and
                            // reflagged. Because of the ORDER BY, this happens once per distinct
                            // item per invoice.
                            if (!sItemSelected.Equals(dataReader["strItemNumber"].ToString()))
                            {
                                dsInvoice.Temp.Clear();
                                sItemSelected = dataReader["strItemNumber"].ToString();
                                addItemTaxCodes(dsInvoice, sItemSelected, dbConn);
                                setChargedItemTaxCodes(dsInvoice, sItemSelected, sInvoiceNumber, dbConn);
                                // Selects the Temp rows whose bMatch is false, meaning tax codes
                                // that apply to the item but were not charged. One tblInvoiceLines
                                // row is written per such code for the current detail row.
                                // Example: an item with two detail rows and one uncharged code
                                // produces two rows, each with its own serial, quantity and cost.
                                DataRow[] rows = dsInvoice.Temp.Select("bMatch=0");
                                if (rows.Length != 0)
                                {
                                    bIncomplete = true;
                                    for (int j = 0; j < rows.Length; j++)
                                    {
                                        DataSetTax.tblInvoiceLinesRow rInvoice = dsInvoice.tblInvoiceLines.NewtblInvoiceLinesRow();
                                        rInvoice["strInvoiceNumber"] = sInvoiceNumber;
                                        rInvoice["strItemNumber"] = sItemSelected;
                                        rInvoice["strSerialNumber"] = sItemQty;
                                        rInvoice["dblQuantity"] = dQuantity;
                                        rInvoice["dblCost"] = dPrice;
                                        rInvoice["TaxRate"] = rows[j].Field<double>("F3");
                                        rInvoice["Description"] = rows[j].Field<string>("F2");
                                        dsInvoice.tblInvoiceLines.AddtblInvoiceLinesRow(rInvoice);
                                    }
                                }
                            }
                            else
                            {
                                // Handles the same item as the previous row, including the first
                                // row of the invoice. The current detail row gets one output row
                                // for each uncharged code, the same as in the branch above.
                                DataRow[] rows = dsInvoice.Temp.Select("bMatch=0");
                                if (rows.Length != 0)
                                {
                                    bIncomplete = true;
                                    for (int j = 0; j < rows.Length; j++)
                                    {
                                        DataSetTax.tblInvoiceLinesRow rInvoice = dsInvoice.tblInvoiceLines.NewtblInvoiceLinesRow();
                                        rInvoice["strInvoiceNumber"] = sInvoiceNumber;
                                        rInvoice["strItemNumber"] = sItemSelected;
                                        rInvoice["strSerialNumber"] = sItemQty;
                                        rInvoice["dblQuantity"] = dQuantity;
                                        rInvoice["dblCost"] = dPrice;
                                        rInvoice["TaxRate"] = rows[j].Field<double>("F3");
                                        rInvoice["Description"] = rows[j].Field<string>("F2");
                                        dsInvoice.tblInvoiceLines.AddtblInvoiceLinesRow(rInvoice);
                                    }
                                }
                            }
                        }
                        // Closes the line-item reader before the header query below reuses
                        // dbCommand.
                        dataReader.Close();
                        if (bIncomplete)
                        {
                            // Called before db.tblInvoice_FieldList is read into the SELECT list
                            // that follows.
                            db.getInvoice_FieldList();
                            sSQL = "SELECT " + db.tblInvoice_FieldList + " FROM tblCurrency RIGHT JOIN tblInvoice ON tblCurrency.lngCurrencyID = tblInvoice.lngCurrencyID WHERE (((tblInvoice.strInvoiceNumber)='" + quoteSql(sInvoiceNumber) + "'))";
                            if (!dataReader.IsClosed) dataReader.Close();
                            dataReader = db.getDataReader(dbCommand, sSQL);
                            while (dataReader.Read())
                            {
                                sInvoiceType = dataReader["strType"].ToString();
                                DataSetTax.tblInvoiceRow rInvoice = dsInvoice.tblInvoice.NewtblInvoiceRow();
                                // Copies the values by ordinal, so the column order of the field
                                // list must match the column order of DataSetTax.tblInvoice.
                                for (int j = 0; j < dataReader.FieldCount; j++)
                                {
                                    rInvoice[j] = dataReader.GetValue(j);
                                }
                                dsInvoice.tblInvoice.AddtblInvoiceRow(rInvoice);
                            }
                            dataReader.Close();

                            // Selects the bill-to customer (tblCustomers) and the ship-to customer
                            // (tblCustomers_1, with Shipto-prefixed aliases), each with tax group,
                            // payment terms and method, region and zones. The rows are copied by
                            // ordinal, so this column order must match DataSetTax.tblCustomer.
                            sSQL = "SELECT tblCustomers.CustomerID, tblCustomers.CompanyName, tblCustomers.TypeofCustomer, tblCustomers.Address1, tblCustomers.Address2, tblCustomers.City, tblCustomers.ZipCode, "
                            + "tblCustomers.Country, tblCustomers.strRegionID, tblCustomers.EMail, tblTaxGroups.GroupCode, tblCustomers.DiscountPercent, tblCustomers.Active, tblCustomers.Comments, tblCustomers.ysnCreditHold, "
                            + "tblCustomers.strHeldBy, tblCustomers.dtmHeldDate, tblPaymentTerms.PaymentTerm, tblCustomers.Phone, tblCustomers.Fax, tblCustomers.OtherPhone, tblCustomers.CreditLimit, "
                            + "tblCustomers.strAttention, tblCustomers.State, tblCustomers.strSalesperson, tblPaymentTypes.strMethod, tblCustomers.dtmStartDate, tblCustomers.strWebsite, "
                            + "tblCustomers_1.CustomerID AS ShiptoCustomerID, tblCustomers_1.CompanyName AS ShiptoCompanyName, tblCustomers_1.TypeofCustomer AS ShiptoTypeofCustomer, tblCustomers_1.Address1 AS ShiptoAddress1, "
                            + "tblCustomers_1.Address2 AS ShiptoAddress2, tblCustomers_1.City AS ShiptoCity, tblCustomers_1.ZipCode AS ShiptoZipCode, tblCustomers_1.Country AS ShiptoCountry, "
                            + "tblCustomers_1.strRegionID AS ShiptostrRegionID, tblCustomers_1.EMail AS ShiptoEMail, tblTaxGroups_1.GroupCode AS ShiptoGroupCode, tblCustomers_1.DiscountPercent AS ShiptoDiscountPercent, "
                            + "tblCustomers_1.Active AS ShiptoActive, tblCustomers_1.Comments AS ShiptoComments, tblCustomers_1.ysnCreditHold AS ShiptoysnCreditHold, tblCustomers_1.strHeldBy AS ShiptostrHeldBy, "
                            + "tblCustomers_1.dtmHeldDate AS ShiptodtmHeldDate, tblCustomers_1.Phone AS ShiptoPhone, tblCustomers_1.Fax AS ShiptoFax, tblCustomers_1.OtherPhone AS ShiptoOtherPhone, "
                            + "tblCustomers_1.CreditLimit AS ShiptoCreditLimit, tblCustomers_1.strAttention AS ShiptostrAttention, tblCustomers_1.State AS ShiptoState, tblCustomers_1.strSalesperson AS ShiptostrSalesperson, "
                            + "tblPaymentTypes_1.strMethod AS ShiptostrMethod, tblCustomers_1.intBillingMethod AS ShiptointBillingMethod, tblCustomers_1.dtmStartDate AS ShiptodtmStartDate, "
                            + "tblCustomers_1.strWebsite AS ShiptostrWebsite, tblRegion.strRegionName, tblTechnicianZone.strDescription AS TechZone, tblZone.strDescription AS BillingZone, "
                            + "tblRegion_1.strRegionName AS ShiptoRegionName, tblTechnicianZone.strDescription AS ShipttoTechZone, tblZone_1.strDescription AS ShiptoBillingZone";
                            // The INNER JOINs tie tblInvoice to a ship-to customer through
                            // strShipTo and to a bill-to customer through strBillTo. An invoice
                            // where either one has no customer record yields no customer row.
                            sSQL += " FROM (((tblZone RIGHT JOIN (tblTechnicianZone RIGHT JOIN (tblRegion RIGHT JOIN (tblPaymentTerms RIGHT JOIN (tblTaxGroups RIGHT JOIN "
                            + "((tblCustomers LEFT JOIN tblPaymentTypes ON tblCustomers.lngPaymentTypeID = tblPaymentTypes.lngPaymentTypeID) INNER JOIN (((tblPaymentTerms AS tblPaymentTerms_1 RIGHT "
                            + "JOIN (tblInvoice INNER JOIN tblCustomers AS tblCustomers_1 ON tblInvoice.strShipTo = tblCustomers_1.CustomerID) ON tblPaymentTerms_1.PaymentTerm = tblCustomers_1.strDefaultPaymentTerm)"
                            + " LEFT JOIN tblPaymentTypes AS tblPaymentTypes_1 ON tblCustomers_1.lngPaymentTypeID = tblPaymentTypes_1.lngPaymentTypeID) LEFT JOIN tblTaxGroups AS tblTaxGroups_1 ON "
                            + "tblCustomers_1.TaxGroupID = tblTaxGroups_1.GroupID) ON tblCustomers.CustomerID = tblInvoice.strBillTo) ON tblTaxGroups.GroupID = tblCustomers.TaxGroupID) ON tblPaymentTerms.PaymentTerm = tblCustomers.strDefaultPaymentTerm)"
                            + " ON tblRegion.strRegionID = tblCustomers.strRegionID) ON tblTechnicianZone.strZoneID = tblRegion.strTechnicianZoneID) ON tblZone.strZoneID = tblRegion.strZoneID) LEFT JOIN tblRegion AS tblRegion_1 ON "
                            + "tblCustomers_1.strRegionID = tblRegion_1.strRegionID) LEFT JOIN tblZone AS tblZone_1 ON tblRegion_1.strZoneID = tblZone_1.strZoneID) LEFT JOIN tblTechnicianZone AS tblTechnicianZone_1 ON"
                            + " tblRegion_1.strTechnicianZoneID = tblTechnicianZone_1.strZoneID ";
                            sSQL += "WHERE (((tblInvoice.strInvoiceNumber)='" + quoteSql(sInvoiceNumber) + "'))";
                            if (!dataReader.IsClosed) dataReader.Close();
                            dataReader = db.getDataReader(dbCommand, sSQL);
                            while (dataReader.Read())
                            {
                                DataSetTax.tblCustomerRow rCustomer = dsInvoice.tblCustomer.NewtblCustomerRow();
                                for (int j = 0; j < dataReader.FieldCount; j++)
                                {
                                    rCustomer[j] = dataReader.GetValue(j);
                                }
                                // Set by name after the ordinal copy, because the SELECT list does
                                // not include the invoice number.
                                rCustomer["strInvoiceNumber"] = sInvoiceNumber;
                                dsInvoice.tblCustomer.AddtblCustomerRow(rCustomer);

                            }
                            dataReader.Close();
                        }

                    }

                }
                catch (Exception ex)
                {
                    // Closes a reader left open by the failure so that the next invoice's query
                    // can run on the same command.
                    if (dataReader != null) dataReader.Close();
                    Program.WriteError(string.Format("TaxSalesCommon.doXML {0}", ex.Message));

                }
            }
            #endregion New doXML

            // Only the first settings row is used: the start date goes to column 0 and the end
            // date to column 1. An empty value leaves its column unset. Text that cannot be parsed
            // makes Convert.ToDateTime throw, and nothing in this method catches that.
            if (dsRecords.tblSettings.Rows.Count>0)
            {
                DataSetTax.tblMiscellaneousRow rMisc = dsInvoice.tblMiscellaneous.NewtblMiscellaneousRow();
                if (!String.IsNullOrEmpty(dsRecords.tblSettings[0].startdate))
                {
                    rMisc[0] = Convert.ToDateTime(dsRecords.tblSettings[0].startdate);
                }
                if (!String.IsNullOrEmpty(dsRecords.tblSettings[0].enddate))
                {
                    rMisc[1] = Convert.ToDateTime(dsRecords.tblSettings[0].enddate);
                }
                dsInvoice.tblMiscellaneous.AddtblMiscellaneousRow(rMisc);
            }
            else
            {
            }
            
            string strFilePath = Path.GetDirectoryName(Assembly.GetAssembly(typeof(Program)).CodeBase);
            if (dsInvoice==null)
            {
            }
            else
            {
                #region New xml creation
                // Strips the six characters "file:\". In the example above this leaves C:\App,
                // which is used only when no listening folder is set.
                strFilePath = strFilePath.Remove(0, 6);
                // The default is stored back into Program's static field, so later calls reuse it.
                if (Program.sListeningFolder == string.Empty || Program.sListeningFolder == null)
                {
                    Program.sListeningFolder = strFilePath;
                }

                // An empty name and the name "dashboardInventory" are both replaced by
                // "dashboardService".
                if (Program.sSharedFileName == string.Empty || Program.sSharedFileName == null || Program.sSharedFileName=="dashboardInventory") 
                {
                    Program.sSharedFileName = "dashboardService";
                }
                // Example: folder C:\Data and name dashboardService give
                // C:\Data\dashboardService.xml. FileMode.Create overwrites any existing file of
                // that name.
                using (FileStream f = new FileStream(string.Format("{0}{1}.xml", Program.sListeningFolder + "\\", Program.sSharedFileName), FileMode.Create))
                {
                    // WriteSchema embeds the DataSet schema, so a reader can rebuild the tables
                    // with their column types.
                    dsInvoice.WriteXml(f, XmlWriteMode.WriteSchema);
                }
                #endregion New xml creation

                // Disposing the connection also closes it. The connection was opened once before
                // the loop.
                dbConn.Dispose();
                dbCommand.Dispose();
                dsInvoice.Dispose();
            }
        } 
        #endregion

        /// <summary>
        /// Doubles the single quotes of a value written into a SQL text literal
        /// </summary>
        private static string quoteSql(string sValue)
        {
            // Example: O'Neil becomes O''Neil, and null stays null. Every invoice number and item
            // number written into the SQL here passes through this method.
            return sValue == null ? null : sValue.Replace("'", "''");
        }

        /// <summary>
        /// This Method sets the bMatch column to true for each item tax code that was charged on the invoice
        /// </summary>
        private static void setChargedItemTaxCodes(DataSetTax ds, string sItem, string sInvoiceNumber, OleDbConnection dbConn) 
        {
            string sSQL = "";
            OleDbCommand dbCommand = new OleDbCommand();
            dbCommand.Connection = dbConn;
            OleDbDataReader dataReader = null;
            try
            {
                // The query covers every line of this item on the invoice, including lines with
                // dblQS of 0. With the LEFT OUTER JOIN, a line without tax detail returns a null
                // lngTaxID, and its empty text matches no Temp row.
                sSQL = string.Format("SELECT tblInvoiceLineItemTaxDetail.lngTaxID FROM tblInvoiceLineItem LEFT OUTER JOIN "
                                + "tblInvoiceLineItemTaxDetail ON tblInvoiceLineItem.lngLineNumber = tblInvoiceLineItemTaxDetail.lngLineNumber "
                                + "WHERE  (tblInvoiceLineItem.strInvoiceNumber = '{0}') AND (tblInvoiceLineItem.strItemNumber = '{1}')", quoteSql(sInvoiceNumber), quoteSql(sItem));

                dataReader = db.getDataReader(dbCommand, sSQL);
                while (dataReader.Read())
                {

                    DataRow[] foundRows;
                    // Compares the tax ID as text with F1, which addItemTaxCodes also stores as
                    // text. Only the first matching Temp row is flagged, so a tax ID listed twice
                    // in Temp leaves its second copy unflagged, and that copy is reported as
                    // uncharged.
                    foundRows = ds.Temp.Select(string.Format("F1= '{0}'", dataReader["lngTaxID"].ToString()));
                    if (foundRows.Length != 0) foundRows[0].SetField<bool>("bMatch", true);
                }
                dataReader.Close();
            }
            catch (ConstraintException)
            {
                // Only a ConstraintException is handled here. Any other exception reaches
                // doXML_withFilter's catch, which logs it and skips the rest of that invoice.
                dataReader.Close();
            }
        }
        /// <summary>
        /// This Method adds the tax codes of an item to the Temp table
        /// </summary>
        private static void addItemTaxCodes(DataSetTax ds, string sItem, OleDbConnection dbConn)
        {
            string sSQL = "";
            OleDbCommand dbCommand = new OleDbCommand();
            dbCommand.Connection = dbConn;
            OleDbDataReader dataReader = null;

            try
            {
                // Clearing Temp first means it holds only one item's codes at a time, which
                // bMatch=0 in doXML_withFilter relies on.
                ds.Temp.Clear();
                // Goes from the inventory item to its tax category, then the category's codes,
                // then the tax list entries. An item with no category or no codes adds nothing to
                // Temp, so it never reports uncharged codes.
                sSQL = string.Format("SELECT tblTaxCategoryCode.lngTaxID, tblTaxList.Description, tblTaxList.TaxRate FROM "
                + "((tblInventory INNER JOIN tblTaxCategory ON tblInventory.lngTaxCategoryID = tblTaxCategory.lngTaxCategoryID) "
                + "INNER JOIN tblTaxCategoryCode ON tblTaxCategory.lngTaxCategoryID = tblTaxCategoryCode.lngTaxCategoryID) "
                + "INNER JOIN tblTaxList ON tblTaxCategoryCode.lngTaxID = tblTaxList.TaxID WHERE (tblInventory.ItemNumber='{0}')", quoteSql(sItem));

                dataReader = db.getDataReader(dbCommand, sSQL);
                while (dataReader.Read())
                {
                    DataSetTax.TempRow rInvoice = ds.Temp.NewTempRow();
                    for (int j = 0; j < dataReader.FieldCount; j++)
                    {
                        // F1 is stored as text to match the string comparison in
                        // setChargedItemTaxCodes. F2 holds the description and F3 the numeric
                        // rate, and both are copied into output rows.
                        rInvoice["F1"] = dataReader["lngTaxID"].ToString();
                        rInvoice["F2"] = dataReader["Description"].ToString();
                        rInvoice["F3"] = Convert.ToDouble(dataReader["TaxRate"]);
                    }
                    ds.Temp.AddTempRow(rInvoice);
                }
                dataReader.Close();
            }
            catch (ConstraintException)
            {
                // Closes the reader when a ConstraintException is thrown; other exceptions
                // propagate to doXML_withFilter.
                dataReader.Close();
            }
        }

        /// <summary>
        /// Adds at most one tblInvoiceBasic row per invoice: header values plus the subtotal split
        /// into four buckets. dblValue1 gets Non Taxable or labor amounts, dblValue2 the remainder
        /// when the tax group contains EX, dblValue3 the remainder otherwise, and dblValue4 the
        /// whole subtotal for RE groups.
        /// </summary>
        private static void processGCS(string sInvoiceNumber, OleDbDataReader dataReader, OleDbCommand dbCommand, DataSetTax ds)
        {
            try
            {
                string sTemp = "";
                // The tax group comes from the ship-to customer through LEFT OUTER JOINs. A
                // missing customer or group gives an empty GroupCode, which falls into the non-EX
                // branches below.
                string sSQL = string.Format("SELECT tblInvoice.strShipTo, tblInvoice.dtmDate, tblInvoice.strType, tblInvoice.dblOC, tblInvoice.strInvoiceNumber, " +
                " tblInvoice.dblTax, tblInvoice.lngSECID, tblInvoice.dblExpense, tblInvoice.dblDiscount, tblTaxGroups.GroupCode, tblTaxGroups.GroupDescription, tblInvoice.dblSubTotal FROM tblInvoice " +
                "LEFT OUTER JOIN tblServiceEquipmentContract ON tblInvoice.lngSECID = tblServiceEquipmentContract.lngSECID AND tblInvoice.lngSECID = tblServiceEquipmentContract.lngSECID " +
                "LEFT OUTER JOIN tblCustomers ON tblInvoice.strShipTo = tblCustomers.CustomerID LEFT OUTER JOIN tblTaxGroups ON tblCustomers.TaxGroupID = tblTaxGroups.GroupID " +
                "WHERE (((tblInvoice.strInvoiceNumber)='{0}'))", quoteSql(sInvoiceNumber));

                dataReader = db.getDataReader(dbCommand, sSQL);
                // Only the first returned row is used. An unknown invoice number adds no row.
                if (dataReader.Read())
                {
                    string sType = dataReader["strType"].ToString();
                    string sTaxGroup = dataReader["GroupCode"].ToString();
                    string sTGDescription = dataReader["GroupDescription"].ToString();
                    double dSubtotal = Convert.ToDouble(dataReader["dblSubtotal"]);
                    double dValue1 = 0;
                    double dValue2 = 0;
                    double dValue3 = 0;
                    double dValue4 = 0;

                    DataSetTax.tblInvoiceBasicRow rBasic;
                    rBasic = ds.tblInvoiceBasic.NewtblInvoiceBasicRow();
                    rBasic["strShipTo"] = dataReader["strShipTo"].ToString();
                    rBasic["strInvoiceNumber"] = sInvoiceNumber;
                    rBasic["dtmDate"] = Convert.ToDateTime(dataReader["dtmDate"]);
                    rBasic["dblOC"] = Convert.ToDouble(dataReader["dblOC"]);
                    rBasic["dblTax"] = Convert.ToDouble(dataReader["dblTax"]);
                    rBasic["dblExpense"] = Convert.ToDouble(dataReader["dblExpense"]);
                    rBasic["dblDiscount"] = Convert.ToDouble(dataReader["dblDiscount"]);
                    rBasic["dblSubTotal"] = dSubtotal;
                    rBasic["TaxGroupCode"] = sTaxGroup;
                    rBasic["TaxGroupDesc"] = sTGDescription;

                    // Checked before every EX test, so a group such as "EX RE" puts the whole
                    // subtotal in dValue4. The match is case-sensitive, and "PRE" does not count
                    // because it neither equals "RE" nor contains " RE".
                    if (sTaxGroup.Equals("RE") || sTaxGroup.Contains(" RE"))
                    { dValue4 = dSubtotal; }
                    else
                    {
                        if (sType.Equals("PB"))
                        {
                            // Matches the description exactly with two specific leading-space
                            // paddings, so any other padding is not counted. An empty result
                            // counts as 0.
                            sTemp = db.getDataField2(string.Format("SELECT SUM(dblPrice)AS Val FROM tblInvoiceLineItem WHERE (strInvoiceNumber = '{0}') " +
                                       "AND (strDescription = '        Non Taxable' or strDescription = '                        Non Taxable')", quoteSql(sInvoiceNumber)));
                            dValue1 = string.IsNullOrEmpty(sTemp) ? 0 : Convert.ToDouble(sTemp);

                            sTemp = db.getDataField2(string.Format("SELECT SUM(dblPrice)AS Val FROM tblInvoiceLineItem WHERE (strInvoiceNumber = '{0}') " +
                                   "AND (strDescription = '        Parts' or strDescription = '                        Parts')", quoteSql(sInvoiceNumber)));

                            // Parts go to dValue2 for EX groups and to dValue3 for all other
                            // groups.
                            if (sTaxGroup.Contains("EX"))
                            {
                                dValue2 = string.IsNullOrEmpty(sTemp) ? 0 : Convert.ToDouble(sTemp);
                            }
                            else
                            {
                                dValue3 = string.IsNullOrEmpty(sTemp) ? 0 : Convert.ToDouble(sTemp);
                            }
                             

                            //this part of code takes the service agreement line amount that has yes in the showlineamount.
                            sTemp = db.getDataField2(string.Format("SELECT dblPriceConverted FROM tblinvoicelineitem WHERE strInvoiceNumber='{0}' AND strDescription Like'%Period Charge' AND ysnShowAmount<>0", quoteSql(sInvoiceNumber)));
                            // Adds the period charge to the same bucket as parts. Example: parts
                            // 200, period charge 50 and group "EX" give dValue2 = 250 and dValue3
                            // = 0.
                            if (sTaxGroup.Contains("EX"))
                            {
                                dValue2 += string.IsNullOrEmpty(sTemp) ? 0 : Convert.ToDouble(sTemp);
                            }
                            else
                            {
                                dValue3 += string.IsNullOrEmpty(sTemp) ? 0 : Convert.ToDouble(sTemp);
                            }
                        }
                        else if (sType.Equals("SB"))
                        {
                            // For SB invoices, dValue1 starts from the price of the Total Labor
                            // line, with an empty result counting as 0.
                            sTemp = db.getDataField2(string.Format("SELECT dblPrice FROM tblInvoiceLineItem WHERE strInvoiceNumber = '{0}' AND strDescription Like 'Total Labor%'", quoteSql(sInvoiceNumber)));
                            dValue1 = string.IsNullOrEmpty(sTemp) ? 0 : Convert.ToDouble(sTemp);

                            sTemp = db.getDataField2(string.Format("SELECT SUM(tblInvoiceLineItem.dblQuantityOrdered * tblInvoiceLineItem.dblPriceConverted) AS LaborTotalAmount FROM tblInvoiceLineItem INNER JOIN                          tblInventory ON tblInvoiceLineItem.strItemNumber = tblInventory.ItemNumber INNER JOIN                         tblTaxCategory ON tblInventory.lngTaxCategoryID = tblTaxCategory.lngTaxCategoryID WHERE(tblTaxCategory.strCategoryName = N'LABOR') AND (tblInvoiceLineItem.strInvoiceNumber = '{0}')", quoteSql(sInvoiceNumber)));
                            if (!string.IsNullOrEmpty(sTemp))
                            {
                                double dLabor = Convert.ToDouble(sTemp); 
                                // Adds the quantity-times-price total of items in the LABOR tax
                                // category. Example: subtotal 500, Total Labor 100 and LABOR items
                                // 50 give dValue1 = 150 and dValue3 = 350.
                                dValue1 += dLabor;
                                dValue3 = dSubtotal - dValue1;
                            }
                            else
                            {
                                dValue3 = dSubtotal - dValue1;
                            }
                            
                            // For EX groups the taxable remainder moves to dValue2. In the example
                            // above that gives dValue2 = 350 and dValue3 = 0.
                            if(sTaxGroup.Contains("EX")) {
                                dValue2 = dValue3;
                                dValue3 = 0;
                            }
                        }
                        else
                        {
                            // For every other invoice type, dValue1 is only the LABOR-category
                            // total. Example: subtotal 300 and labor 120 give dValue1 = 120 and
                            // dValue3 = 180. With no labor, the whole subtotal goes to dValue3.
                            sTemp = db.getDataField2(string.Format("SELECT SUM(tblInvoiceLineItem.dblQuantityOrdered * tblInvoiceLineItem.dblPriceConverted) "
                                    + "AS LaborTotalAmount FROM tblInvoiceLineItem INNER JOIN "
                                    + "tblInventory ON tblInvoiceLineItem.strItemNumber = tblInventory.ItemNumber INNER JOIN "
                                    + "tblTaxCategory ON tblInventory.lngTaxCategoryID = tblTaxCategory.lngTaxCategoryID "
                                    + "WHERE(tblTaxCategory.strCategoryName = N'LABOR') AND (tblInvoiceLineItem.strInvoiceNumber = '{0}')", quoteSql(sInvoiceNumber)));
                            if (!string.IsNullOrEmpty(sTemp))
                            {
                                dValue1 = Convert.ToDouble(sTemp);
                                dValue3 = dSubtotal - dValue1;
                            }
                            else
                            {
                                dValue3 = dSubtotal;
                            }
                            if (sTaxGroup.Contains("EX"))
                            {
                                dValue2 = dValue3;
                                dValue3 = 0;
                            }
                        }
                    }
                    // Buckets that no branch filled stay 0; for an RE group, only dValue4 is set.
                    rBasic["dblValue1"] = dValue1;
                    rBasic["dblValue2"] = dValue2;
                    rBasic["dblValue3"] = dValue3;
                    rBasic["dblValue4"] = dValue4;
                    ds.tblInvoiceBasic.AddtblInvoiceBasicRow(rBasic);
                }
                dataReader.Close();
            }
            catch (ConstraintException)
            {
                
            }
            finally
            {
                // A ConstraintException is swallowed without logging. Any other exception reaches
                // doXML_withFilter's catch after this finally has closed the reader.
                if (dataReader != null && !dataReader.IsClosed) dataReader.Close();
            }
        }
    }
}
