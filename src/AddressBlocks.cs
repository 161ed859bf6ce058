/*
 * Builds multi-line address blocks for printed documents from an OleDb database: customer,
 * supplier, warehouse or drop-ship, and the company's own block for purchase orders. Each builder
 * first loads one party's record into local strings. It then reads the rows of
 * tblPreferencesInvoiceAddress, whose boolean columns decide which of those strings become lines
 * and in what order. Pieces are appended through db.checkEmptyAddLineFeed, and the trailing two
 * characters are cut off before the block is returned. All queries in a builder run on one
 * OleDbCommand bound to the caller's connection, so each reader is closed before the next query is
 * issued.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.OleDb;
using System.Windows.Forms;

namespace ZenriLia
{
    /// <summary>
    /// Holds only static helpers with no fields, so nothing is cached between calls: every call
    /// re-reads the preferences and the party record.
    /// </summary>
    class AddressBlocks
    {
        /// <summary>
        /// Doubles every single quote so the value can sit inside a quoted SQL literal; for example
        /// AB'C becomes AB''C, and WHERE ID='AB''C' then matches the stored AB'C. A null input
        /// returns null, which String.Format inserts as an empty string, so the query then looks
        /// for an ID of ''.
        /// </summary>
        private static string escapeSql(string sValue)
        {
            return sValue == null ? null : sValue.Replace("'", "''");
        }

        /// <summary>
        /// Returns the preformatted company address kept in the memFormattedAddress column of
        /// tblPreferences, read as a single value through db.getDataField on the caller's command.
        /// </summary>
        public static string getCompanyAddress(OleDbCommand dbCommand)
        {
            return db.getDataField(dbCommand, "SELECT memFormattedAddress FROM tblPreferences");
        }
        /// <summary>
        /// Uses the same single-value pattern as getCompanyAddress, reading LogoFilePath from
        /// tblPreferencesDefaultReports.
        /// </summary>
        public static string getLogoFilePath(OleDbCommand dbCommand)
        {
            return db.getDataField(dbCommand, "SELECT LogoFilePath FROM tblPreferencesDefaultReports");
        }

        /// <summary>
        /// Customer block that can include a billing department. sType picks the flag set: exactly
        /// "TASK" uses the ysnTask* columns, and any other value uses the general columns. In that
        /// general set, a type containing "SB" allows the service slogan, one containing "_B"
        /// allows sBillingDept, and one equal to "SB_S" allows sRequester. sType must not be null:
        /// a null switch value falls to default, where sType.Contains throws.
        /// </summary>
        public static string getCustomerAddress(string sCustomerID, OleDbConnection dbConn, string sType, string sRequester, string sBillingDept)
        {
            // One command bound to dbConn serves every query here, which is why each reader is
            // closed before the next getDataReader call; an open reader on an OleDb connection
            // blocks further commands on it.
            OleDbCommand dbCommand = new OleDbCommand();
            dbCommand.Connection = dbConn;
            // All fields start as empty strings, so an ID with no matching customer row still
            // produces a block built from empty values instead of failing on nulls.
            string sCompanyName = "";
            string sAttention = "";
            string sAddress1 = "";
            string sAddress2 = "";
            string sCity = "";
            string sState = "";
            string sSPName = "";
            string sZipCode = "";
            string sCountry = "";
            string sPhone = "";
            string sFax = "";
            string sEmail = "";
            string sCSZC = "";
            string sServiceSlogan = "";
            // Separator written after the city and the state; cleared below when the preferences
            // ask for the standard format.
            string sComma = ",";
            // The slogan is fetched before the customer reader opens, because the shared command
            // cannot run a second query while that reader is open.
            sServiceSlogan = db.getDataField(dbCommand, "SELECT ServiceSlogan FROM tblOptions");
            // The RIGHT JOIN keeps the customer row even when its State code has no
            // tblStateProvince entry; SPName is then DBNull, which converts to an empty string.
            // The escaped ID is compared as quoted text.
            OleDbDataReader dbReader = db.getDataReader(dbCommand, String.Format("SELECT tblCustomers.*, tblStateProvince.SPName FROM tblStateProvince RIGHT JOIN tblCustomers ON tblStateProvince.Abbreviation = tblCustomers.State WHERE (((tblCustomers.CustomerID)='{0}'))", escapeSql(sCustomerID)));
            // If several rows match, each overwrites the locals, so the last row read wins; with
            // no rows the locals keep their empty values.
            while (dbReader.Read())
            {
                sCompanyName = db.checkEmpty(dbReader["CompanyName"].ToString());
                sAttention = db.checkEmpty(dbReader["strAttention"].ToString());
                sAddress1 = db.checkEmpty(dbReader["Address1"].ToString());
                sAddress2 = db.checkEmpty(dbReader["Address2"].ToString());
                sCity = db.checkEmpty(dbReader["City"].ToString());
                sState = db.checkEmpty(dbReader["State"].ToString());
                sSPName = db.checkEmpty(dbReader["SPName"].ToString());
                sZipCode = db.checkEmpty(dbReader["ZipCode"].ToString());
                sCountry = db.checkEmpty(dbReader["Country"].ToString());
                sPhone = db.checkEmpty(dbReader["Phone"].ToString());
                sFax = db.checkEmpty(dbReader["Fax"].ToString());
                sEmail = db.checkEmpty(dbReader["Email"].ToString());
            }
            // Closed here so the preferences query can run on the same command.
            dbReader.Close();
            string sAddress = "";
            // The block is built once per preferences row, and all rows append into the same
            // sAddress and sCSZC.
            dbReader = db.getDataReader(dbCommand, "SELECT tblPreferencesInvoiceAddress.* FROM tblPreferencesInvoiceAddress");
            while (dbReader.Read())
            {
                // Flags are compared to the text "True", which is how a true boolean column
                // converts; a DBNull flag converts to "" and counts as off.
                if (dbReader["bConformStandard"].ToString() == "True")
                {
                    // Once cleared, sComma stays empty for any later preferences rows too.
                    sComma = "";
                }
                // The string switch is case-sensitive, so only the exact value "TASK" reaches the
                // task flags; "task" or "Task" goes to default.
                switch (sType)
                {
                    case "TASK":
                        if (dbReader["ysnTaskServiceSlogan"].ToString() == "True")
                        {
                            // Assigned with = rather than +=, so when this flag is on the slogan
                            // restarts sAddress for this row and is its first line.
                            sAddress = string.Format("{0}", db.checkEmptyAddLineFeed(sServiceSlogan));
                        }
                        if (dbReader["ysnTaskCustomerID"].ToString() == "True")
                        {
                            sAddress += String.Format("{0}", db.checkEmptyAddLineFeed(sCustomerID));
                        }
                        if (dbReader["ysnTaskCustomerName"].ToString() == "True")
                        {
                            sAddress += String.Format("{0}", db.checkEmptyAddLineFeed(sCompanyName));
                        }
                        if (dbReader["ysnTaskAddress1"].ToString() == "True")
                        {
                            sAddress += String.Format("{0}", db.checkEmptyAddLineFeed(sAddress1));
                        }
                        if (dbReader["ysnTaskAddress2"].ToString() == "True")
                        {
                            sAddress += String.Format("{0}", db.checkEmptyAddLineFeed(sAddress2));
                        }
                        if (dbReader["ysnTaskCity"].ToString() == "True")
                        {
                            // City, state and zip are collected in sCSZC so they print as one
                            // line. With city Springfield, state IL, zip 62701 and sComma "," the
                            // line is "Springfield, IL, 62701"; with bConformStandard on it is
                            // "Springfield IL 62701", assuming db.checkEmpty passes these
                            // non-empty values through unchanged. When this flag is off, sCSZC is
                            // not reset and the state and zip are added to its previous content.
                            sCSZC = String.Format("{0}{1} ", db.checkEmpty(sCity), sComma);
                        }
                        // The abbreviation takes precedence: the full state name from SPName is
                        // used only when the short flag is off and ysnTaskState is on.
                        if (dbReader["ysnTaskStateShort"].ToString() == "True")
                        {
                            sCSZC += String.Format("{0}{1} ", db.checkEmpty(sState), sComma);
                        }
                        else if (dbReader["ysnTaskState"].ToString() == "True")
                        {
                            sCSZC += String.Format("{0}{1} ", db.checkEmpty(sSPName), sComma);
                        }
                        if (dbReader["ysnTaskZipCode"].ToString() == "True")
                        {
                            sCSZC += String.Format("{0}", db.checkEmpty(sZipCode));
                        }
                        // Appended without a flag check, so the city/state/zip line lands between
                        // the street lines and the country whenever any of its parts was
                        // collected.
                        sAddress += db.checkEmptyAddLineFeed(sCSZC);
                        if (dbReader["ysnTaskCountry"].ToString() == "True")
                        {
                            sAddress += String.Format("{0}", db.checkEmptyAddLineFeed(sCountry));
                        }
                        if (dbReader["ysnTaskPhone"].ToString() == "True")
                        {
                            sAddress += String.Format("{0}", db.checkEmptyAddLineFeed(sPhone));
                        }
                        if (dbReader["ysnTaskFax"].ToString() == "True")
                        {
                            sAddress += String.Format("{0}", db.checkEmptyAddLineFeed(sFax));
                        }
                        if (dbReader["ysnTaskEMail"].ToString() == "True")
                        {
                            sAddress += String.Format("{0}", db.checkEmptyAddLineFeed(sEmail));
                        }

                        break;
                    default:
                        // Substring test, so any type containing SB qualifies, including SB_S; as
                        // in the task branch, = restarts sAddress with the slogan.
                        if (sType.Contains("SB") && dbReader["ysnSBServiceSlogan"].ToString() == "True")
                        {
                            sAddress = String.Format("{0}", db.checkEmptyAddLineFeed(sServiceSlogan));
                        }
                        if (dbReader["ysnCustomerID"].ToString() == "True")
                        {
                            sAddress += String.Format("{0}", db.checkEmptyAddLineFeed(sCustomerID));
                        }
                        // Only the general flag set has an attention line; the TASK set never
                        // prints sAttention.
                        if (dbReader["ysnAttention"].ToString() == "True")
                        {
                            sAddress += String.Format("{0}", db.checkEmptyAddLineFeed(sAttention));
                        }
                        if (dbReader["ysnCustomerName"].ToString() == "True")
                        {
                            sAddress += String.Format("{0}", db.checkEmptyAddLineFeed(sCompanyName));
                        }
                        // Also a substring test, so the department line appears for any type
                        // containing _B, placed after the company name and before the street
                        // lines.
                        if (sType.Contains("_B") && dbReader["ysnBillingDept"].ToString() == "True")
                        {
                            sAddress += String.Format("{0}", db.checkEmptyAddLineFeed(sBillingDept));
                        }
                        if (dbReader["ysnAddress1"].ToString() == "True")
                        {
                            sAddress += String.Format("{0}", db.checkEmptyAddLineFeed(sAddress1));
                        }
                        if (dbReader["ysnAddress2"].ToString() == "True")
                        {
                            sAddress += String.Format("{0}", db.checkEmptyAddLineFeed(sAddress2));
                        }
                        // Same one-line city/state/zip assembly as the task branch, driven by the
                        // general ysnCity, ysnStateShort, ysnState and ysnZipCode flags.
                        if (dbReader["ysnCity"].ToString() == "True")
                        {
                            sCSZC = String.Format("{0}{1} ", db.checkEmpty(sCity), sComma);
                        }
                        // As in the task branch, the short state code wins over the full name when
                        // both flags are on.
                        if (dbReader["ysnStateShort"].ToString() == "True")
                        {
                            sCSZC += String.Format("{0}{1} ", db.checkEmpty(sState), sComma);
                        }
                        else if (dbReader["ysnState"].ToString() == "True")
                        {
                            sCSZC += String.Format("{0}{1} ", db.checkEmpty(sSPName), sComma);
                        }
                        if (dbReader["ysnZipCode"].ToString() == "True")
                        {
                            sCSZC += String.Format("{0}", db.checkEmpty(sZipCode));
                        }
                        // Placed after the street lines and before the country, matching the task
                        // branch order.
                        sAddress += db.checkEmptyAddLineFeed(sCSZC);
                        if (dbReader["ysnCountry"].ToString() == "True")
                        {
                            sAddress += String.Format("{0}", db.checkEmptyAddLineFeed(sCountry));
                        }
                        if (dbReader["ysnPhone"].ToString() == "True")
                        {
                            sAddress += String.Format("{0}", db.checkEmptyAddLineFeed(sPhone));
                        }
                        if (dbReader["ysnFax"].ToString() == "True")
                        {
                            sAddress += String.Format("{0}", db.checkEmptyAddLineFeed(sFax));
                        }
                        if (dbReader["ysnEMail"].ToString() == "True")
                        {
                            sAddress += String.Format("{0}", db.checkEmptyAddLineFeed(sEmail));
                        }
                        // Unlike the substring tests above, the requester line needs sType to
                        // equal SB_S exactly.
                        if (sType == "SB_S" && dbReader["ysnRequester"].ToString() == "True")
                        {
                            sAddress += String.Format("{0}", db.checkEmptyAddLineFeed(sRequester));
                        }
                        // The AR contact text comes from the preferences row itself, not from the
                        // customer record, so it is the same for every customer.
                        if (dbReader["ysnARContact"].ToString() == "True")
                        {
                            sAddress += String.Format("{0}", db.checkEmptyAddLineFeed(dbReader["sARContact"].ToString()));
                        }
                        break;
                }
            }
            dbReader.Close();
            // The guard keeps Remove from throwing when no line was added.
            if (sAddress.Length > 0)
            {
                // Drops the final two characters, the terminator left after the last line, relying
                // on every piece from db.checkEmptyAddLineFeed ending in a two-character break
                // such as \r\n.
                sAddress = sAddress.Remove(sAddress.Length - 2, 2);
            }
            return sAddress;
        }
        /// <summary>
        /// Overload without a billing department: same queries, flag handling and line order as the
        /// five-argument version, except that no ysnBillingDept line is ever emitted, whatever
        /// sType contains. The same null rule for sType applies.
        /// </summary>
        public static string getCustomerAddress(string sCustomerID, OleDbConnection dbConn, string sType, string sRequester)
        {
            // As in the other overload, one command carries every query, so readers are closed in
            // sequence.
            OleDbCommand dbCommand = new OleDbCommand();
            dbCommand.Connection = dbConn;
            string sCompanyName = "";
            string sAttention = "";
            string sAddress1 = "";
            string sAddress2 = "";
            string sCity = "";
            string sState = "";
            string sSPName = "";
            string sZipCode = "";
            string sCountry = "";
            string sPhone = "";
            string sFax = "";
            string sEmail = "";
            string sCSZC = "";
            string sServiceSlogan = "";
            string sComma = ",";
            // Read before the customer reader opens, since the shared command allows only one open
            // reader.
            sServiceSlogan = db.getDataField(dbCommand, "SELECT ServiceSlogan FROM tblOptions");
            // Right join against the state table, so a customer whose State code has no match
            // still returns a row with an empty SPName.
            OleDbDataReader dbReader = db.getDataReader(dbCommand, String.Format("SELECT tblCustomers.*, tblStateProvince.SPName FROM tblStateProvince RIGHT JOIN tblCustomers ON tblStateProvince.Abbreviation = tblCustomers.State WHERE (((tblCustomers.CustomerID)='{0}'))", escapeSql(sCustomerID)));
            // Last matching row wins; no match leaves every field empty.
            while (dbReader.Read())
            {
                sCompanyName = db.checkEmpty(dbReader["CompanyName"].ToString());
                sAttention = db.checkEmpty(dbReader["strAttention"].ToString());
                sAddress1 = db.checkEmpty(dbReader["Address1"].ToString());
                sAddress2 = db.checkEmpty(dbReader["Address2"].ToString());
                sCity = db.checkEmpty(dbReader["City"].ToString());
                sState = db.checkEmpty(dbReader["State"].ToString());
                sSPName = db.checkEmpty(dbReader["SPName"].ToString());
                sZipCode = db.checkEmpty(dbReader["ZipCode"].ToString());
                sCountry = db.checkEmpty(dbReader["Country"].ToString());
                sPhone = db.checkEmpty(dbReader["Phone"].ToString());
                sFax = db.checkEmpty(dbReader["Fax"].ToString());
                sEmail = db.checkEmpty(dbReader["Email"].ToString());
            }
            dbReader.Close();
            string sAddress = "";
            // All preferences rows are processed and append into the same block.
            dbReader = db.getDataReader(dbCommand, "SELECT tblPreferencesInvoiceAddress.* FROM tblPreferencesInvoiceAddress");
            while (dbReader.Read())
            {
                // A DBNull flag converts to "" and counts as off; a clear here also holds for
                // later rows.
                if (dbReader["bConformStandard"].ToString() == "True")
                {
                    sComma = "";
                }
                // Exact, case-sensitive match on TASK; all other values take the general flags.
                switch (sType)
                {
                    case "TASK":
                        if (dbReader["ysnTaskServiceSlogan"].ToString() == "True")
                        {
                            // = restarts the block with the slogan when this flag is on.
                            sAddress = string.Format("{0}", db.checkEmptyAddLineFeed(sServiceSlogan));
                        }
                        if (dbReader["ysnTaskCustomerID"].ToString() == "True")
                        {
                            sAddress += String.Format("{0}", db.checkEmptyAddLineFeed(sCustomerID));
                        }
                        if (dbReader["ysnTaskCustomerName"].ToString() == "True")
                        {
                            sAddress += String.Format("{0}", db.checkEmptyAddLineFeed(sCompanyName));
                        }
                        if (dbReader["ysnTaskAddress1"].ToString() == "True")
                        {
                            sAddress += String.Format("{0}", db.checkEmptyAddLineFeed(sAddress1));
                        }
                        if (dbReader["ysnTaskAddress2"].ToString() == "True")
                        {
                            sAddress += String.Format("{0}", db.checkEmptyAddLineFeed(sAddress2));
                        }
                        if (dbReader["ysnTaskCity"].ToString() == "True")
                        {
                            // City, state and zip form one line; with commas on, Springfield, IL,
                            // 62701 becomes "Springfield, IL, 62701".
                            sCSZC = String.Format("{0}{1} ", db.checkEmpty(sCity), sComma);
                        }
                        // Short code first; the full name only when the short flag is off.
                        if (dbReader["ysnTaskStateShort"].ToString() == "True")
                        {
                            sCSZC += String.Format("{0}{1} ", db.checkEmpty(sState), sComma);
                        }
                        else if (dbReader["ysnTaskState"].ToString() == "True")
                        {
                            sCSZC += String.Format("{0}{1} ", db.checkEmpty(sSPName), sComma);
                        }
                        if (dbReader["ysnTaskZipCode"].ToString() == "True")
                        {
                            sCSZC += String.Format("{0}", db.checkEmpty(sZipCode));
                        }
                        // Always appended, placing the combined line before country, phone, fax
                        // and email.
                        sAddress += db.checkEmptyAddLineFeed(sCSZC);
                        if (dbReader["ysnTaskCountry"].ToString() == "True")
                        {
                            sAddress += String.Format("{0}", db.checkEmptyAddLineFeed(sCountry));
                        }
                        if (dbReader["ysnTaskPhone"].ToString() == "True")
                        {
                            sAddress += String.Format("{0}", db.checkEmptyAddLineFeed(sPhone));
                        }
                        if (dbReader["ysnTaskFax"].ToString() == "True")
                        {
                            sAddress += String.Format("{0}", db.checkEmptyAddLineFeed(sFax));
                        }
                        if (dbReader["ysnTaskEMail"].ToString() == "True")
                        {
                            sAddress += String.Format("{0}", db.checkEmptyAddLineFeed(sEmail));
                        }
                        break;
                    default:
                        // Substring test on SB; = restarts the block with the slogan.
                        if (sType.Contains("SB") && dbReader["ysnSBServiceSlogan"].ToString() == "True")
                        {
                            sAddress = String.Format("{0}", db.checkEmptyAddLineFeed(sServiceSlogan));
                        }
                        if (dbReader["ysnCustomerID"].ToString() == "True")
                        {
                            sAddress += String.Format("{0}", db.checkEmptyAddLineFeed(sCustomerID));
                        }
                        // Attention exists only in the general flag set.
                        if (dbReader["ysnAttention"].ToString() == "True")
                        {
                            sAddress += String.Format("{0}", db.checkEmptyAddLineFeed(sAttention));
                        }
                        if (dbReader["ysnCustomerName"].ToString() == "True")
                        {
                            sAddress += String.Format("{0}", db.checkEmptyAddLineFeed(sCompanyName));
                        }
                        if (dbReader["ysnAddress1"].ToString() == "True")
                        {
                            sAddress += String.Format("{0}", db.checkEmptyAddLineFeed(sAddress1));
                        }
                        if (dbReader["ysnAddress2"].ToString() == "True")
                        {
                            sAddress += String.Format("{0}", db.checkEmptyAddLineFeed(sAddress2));
                        }
                        if (dbReader["ysnCity"].ToString() == "True")
                        {
                            // Same city/state/zip line as the task branch, with the general flags.
                            sCSZC = String.Format("{0}{1} ", db.checkEmpty(sCity), sComma);
                        }
                        if (dbReader["ysnStateShort"].ToString() == "True")
                        {
                            sCSZC += String.Format("{0}{1} ", db.checkEmpty(sState), sComma);
                        }
                        else if (dbReader["ysnState"].ToString() == "True")
                        {
                            sCSZC += String.Format("{0}{1} ", db.checkEmpty(sSPName), sComma);
                        }
                        if (dbReader["ysnZipCode"].ToString() == "True")
                        {
                            sCSZC += String.Format("{0}", db.checkEmpty(sZipCode));
                        }
                        // Placed after the street lines, as in the task branch.
                        sAddress += db.checkEmptyAddLineFeed(sCSZC);
                        if (dbReader["ysnCountry"].ToString() == "True")
                        {
                            sAddress += String.Format("{0}", db.checkEmptyAddLineFeed(sCountry));
                        }
                        if (dbReader["ysnPhone"].ToString() == "True")
                        {
                            sAddress += String.Format("{0}", db.checkEmptyAddLineFeed(sPhone));
                        }
                        if (dbReader["ysnFax"].ToString() == "True")
                        {
                            sAddress += String.Format("{0}", db.checkEmptyAddLineFeed(sFax));
                        }
                        if (dbReader["ysnEMail"].ToString() == "True")
                        {
                            sAddress += String.Format("{0}", db.checkEmptyAddLineFeed(sEmail));
                        }
                        // Exact match on SB_S, unlike the SB substring test.
                        if (sType == "SB_S" && dbReader["ysnRequester"].ToString() == "True")
                        {
                            sAddress += String.Format("{0}", db.checkEmptyAddLineFeed(sRequester));
                        }
                        // Taken from the preferences row, so every customer gets the same AR
                        // contact.
                        if (dbReader["ysnARContact"].ToString() == "True")
                        {
                            sAddress += String.Format("{0}", db.checkEmptyAddLineFeed(dbReader["sARContact"].ToString()));
                        }
                        break;
                }
            }
            dbReader.Close();
            // Guard keeps Remove from throwing on an empty block.
            if (sAddress.Length > 0)
            {
                // Removes the two-character terminator after the last line.
                sAddress = sAddress.Remove(sAddress.Length - 2, 2);
            }
            return sAddress;
        }

        /// <summary>
        /// Supplier block for purchase orders, driven by the ysnPO* flags, with no type switch,
        /// slogan or requester. The supplier ID printed is the argument itself, not a value read
        /// from the record.
        /// </summary>
        public static string getSupplierAddress(string sSupplierID, OleDbConnection dbConn)
        {
            OleDbCommand dbCommand = new OleDbCommand();
            dbCommand.Connection = dbConn;
            string sSupplierName = "";
            string sAttention = "";
            string sAddress1 = "";
            string sAddress2 = "";
            string sCity = "";
            string sState = "";
            string sSPName = "";
            string sZipCode = "";
            string sCountry = "";
            string sPhone = "";
            string sFax = "";
            string sEmail = "";
            string sCSZC = "";
            string sComma = ",";
            // Same right-join shape as the customer query, against tblSuppliers and compared on
            // the quoted, escaped SupplierID.
            OleDbDataReader dbReader = db.getDataReader(dbCommand, String.Format("SELECT tblSuppliers.*, tblStateProvince.SPName FROM tblStateProvince RIGHT JOIN tblSuppliers ON tblStateProvince.Abbreviation = tblSuppliers.State WHERE (((tblSuppliers.SupplierID)='{0}'))", escapeSql(sSupplierID)));
            // The last matching row wins; with no match every field stays empty.
            while (dbReader.Read())
            {
                sSupplierName = db.checkEmpty(dbReader["SupplierName"].ToString());
                sAttention = db.checkEmpty(dbReader["strAttention"].ToString());
                sAddress1 = db.checkEmpty(dbReader["Address1"].ToString());
                sAddress2 = db.checkEmpty(dbReader["Address2"].ToString());
                sCity = db.checkEmpty(dbReader["City"].ToString());
                sState = db.checkEmpty(dbReader["State"].ToString());
                sSPName = db.checkEmpty(dbReader["SPName"].ToString());
                sZipCode = db.checkEmpty(dbReader["ZipCode"].ToString());
                sCountry = db.checkEmpty(dbReader["Country"].ToString());
                sPhone = db.checkEmpty(dbReader["Phone"].ToString());
                sFax = db.checkEmpty(dbReader["Fax"].ToString());
                sEmail = db.checkEmpty(dbReader["Email"].ToString());
            }
            // Closed before the preferences query reuses the command.
            dbReader.Close();
            string sAddress = "";
            // Same preferences table as the customer block, but only its PO columns are read.
            dbReader = db.getDataReader(dbCommand, "SELECT tblPreferencesInvoiceAddress.* FROM tblPreferencesInvoiceAddress");
            while (dbReader.Read())
            {
                // With the standard format on, the city and state lose their commas.
                if (dbReader["bConformStandard"].ToString() == "True")
                {
                    sComma = "";
                }
                // Every line here is appended with +=, so unlike the customer builder nothing
                // restarts sAddress.
                if (dbReader["ysnPOSupplierID"].ToString() == "True")
                {
                    sAddress += String.Format("{0}", db.checkEmptyAddLineFeed(sSupplierID));
                }
                if (dbReader["ysnPOAttention"].ToString() == "True")
                {
                    sAddress += String.Format("{0}", db.checkEmptyAddLineFeed(sAttention));
                }
                if (dbReader["ysnPOSupplierName"].ToString() == "True")
                {
                    sAddress += String.Format("{0}", db.checkEmptyAddLineFeed(sSupplierName));
                }
                if (dbReader["ysnPOAddress1"].ToString() == "True")
                {
                    sAddress += String.Format("{0}", db.checkEmptyAddLineFeed(sAddress1));
                }
                if (dbReader["ysnPOAddress2"].ToString() == "True")
                {
                    sAddress += String.Format("{0}", db.checkEmptyAddLineFeed(sAddress2));
                }
                // Builds the one-line city/state/zip, for example "Springfield, IL, 62701" with
                // commas on; when the city flag is off, sCSZC is not reset here.
                if (dbReader["ysnPOCity"].ToString() == "True")
                {
                    sCSZC = String.Format("{0}{1} ", db.checkEmpty(sCity), sComma);
                }
                // The short state code wins when both state flags are on.
                if (dbReader["ysnPOStateShort"].ToString() == "True")
                {
                    sCSZC += String.Format("{0}{1} ", db.checkEmpty(sState), sComma);
                }
                else if (dbReader["ysnPOState"].ToString() == "True")
                {
                    sCSZC += String.Format("{0}{1} ", db.checkEmpty(sSPName), sComma);
                }
                if (dbReader["ysnPOZipCode"].ToString() == "True")
                {
                    sCSZC += String.Format("{0}", db.checkEmpty(sZipCode));
                }
                // Always appended, placing the city/state/zip line after the street lines.
                sAddress += db.checkEmptyAddLineFeed(sCSZC);
                if (dbReader["ysnPOCountry"].ToString() == "True")
                {
                    sAddress += String.Format("{0}", db.checkEmptyAddLineFeed(sCountry));
                }
                if (dbReader["ysnPOPhone"].ToString() == "True")
                {
                    sAddress += String.Format("{0}", db.checkEmptyAddLineFeed(sPhone));
                }
                if (dbReader["ysnPOFax"].ToString() == "True")
                {
                    sAddress += String.Format("{0}", db.checkEmptyAddLineFeed(sFax));
                }
                if (dbReader["ysnPOEMail"].ToString() == "True")
                {
                    sAddress += String.Format("{0}", db.checkEmptyAddLineFeed(sEmail));
                }
            }
            dbReader.Close();
            // Guard keeps Remove from throwing when no flag added anything.
            if (sAddress.Length > 0)
            {
                // Removes the two-character terminator left after the last line.
                sAddress = sAddress.Remove(sAddress.Length - 2, 2);
            }
            return sAddress;
        }
        /// <summary>
        /// Ship-to block. When sWarehouseID is "DropShip" and a customer ID is given, the
        /// customer's record fills the warehouse fields; otherwise the ID is looked up in
        /// tblWarehouses, including "DropShip" with an empty customer ID. A requester line is added
        /// at the end when sRequesterID parses as a long.
        /// </summary>
        public static string getWarehouseAddress(string sWarehouseID, string sCustomerID, string sRequesterID, string sReference, OleDbConnection dbConn)
        {
            OleDbCommand dbCommand = new OleDbCommand();
            dbCommand.Connection = dbConn;
            string sWarehouseName = "";
            string sAttention = "";
            string sAddress1 = "";
            string sAddress2 = "";
            string sCity = "";
            string sState = "";
            string sSPName = "";
            string sZipCode = "";
            string sCountry = "";
            string sPhone = "";
            string sFax = "";
            string sEmail = "";
            string sCSZC = "";
            string sRequester = "";
            string sComma = ",";
            // Declared empty because one of the two branches below assigns it.
            OleDbDataReader dbReader = null;

            // Both conditions are needed; a drop shipment without a customer ID falls through to
            // the warehouse query.
            if (sWarehouseID == "DropShip" && String.IsNullOrEmpty(sCustomerID) == false)
            {
                dbReader = db.getDataReader(dbCommand, String.Format("SELECT tblCustomers.*, tblStateProvince.SPName FROM tblStateProvince RIGHT JOIN tblCustomers ON tblStateProvince.Abbreviation = tblCustomers.State WHERE (((tblCustomers.CustomerID)='{0}'))", escapeSql(sCustomerID)));
                while (dbReader.Read())
                {
                    // The customer's CompanyName goes into sWarehouseName, so the
                    // ysnPOWarehouseName flag prints the customer's name on a drop shipment.
                    sWarehouseName = db.checkEmpty(dbReader["CompanyName"].ToString());
                    sAttention = db.checkEmpty(dbReader["strAttention"].ToString());
                    sAddress1 = db.checkEmpty(dbReader["Address1"].ToString());
                    sAddress2 = db.checkEmpty(dbReader["Address2"].ToString());
                    sCity = db.checkEmpty(dbReader["City"].ToString());
                    sState = db.checkEmpty(dbReader["State"].ToString());
                    sSPName = db.checkEmpty(dbReader["SPName"].ToString());
                    sZipCode = db.checkEmpty(dbReader["ZipCode"].ToString());
                    sCountry = db.checkEmpty(dbReader["Country"].ToString());
                    sPhone = db.checkEmpty(dbReader["Phone"].ToString());
                    sFax = db.checkEmpty(dbReader["Fax"].ToString());
                    sEmail = db.checkEmpty(dbReader["Email"].ToString());
                }
                dbReader.Close();
            }
            else
            {
                // Same right-join pattern, against tblWarehouses by WarehouseID.
                dbReader = db.getDataReader(dbCommand, String.Format("SELECT tblWarehouses.*, tblStateProvince.SPName FROM tblStateProvince RIGHT JOIN tblWarehouses ON tblStateProvince.Abbreviation = tblWarehouses.State WHERE (((tblWarehouses.WarehouseID)='{0}'))", escapeSql(sWarehouseID)));
                while (dbReader.Read())
                {
                    sWarehouseName = db.checkEmpty(dbReader["WarehouseName"].ToString());
                    sAttention = db.checkEmpty(dbReader["strAttention"].ToString());
                    sAddress1 = db.checkEmpty(dbReader["Address1"].ToString());
                    sAddress2 = db.checkEmpty(dbReader["Address2"].ToString());
                    sCity = db.checkEmpty(dbReader["City"].ToString());
                    sState = db.checkEmpty(dbReader["State"].ToString());
                    sSPName = db.checkEmpty(dbReader["SPName"].ToString());
                    // The warehouse table names its postal column Zip/Postal Code, unlike ZipCode
                    // in the customer table.
                    sZipCode = db.checkEmpty(dbReader["Zip/Postal Code"].ToString());
                    sCountry = db.checkEmpty(dbReader["Country"].ToString());
                    sPhone = db.checkEmpty(dbReader["Phone"].ToString());
                    sFax = db.checkEmpty(dbReader["Fax"].ToString());
                    sEmail = db.checkEmpty(dbReader["Email"].ToString());
                }
                dbReader.Close();
            }
            string sAddress = "";
            dbReader = db.getDataReader(dbCommand, "SELECT tblPreferencesInvoiceAddress.* FROM tblPreferencesInvoiceAddress");
            while (dbReader.Read())
            {
                if (dbReader["bConformStandard"].ToString() == "True")
                {
                    sComma = "";
                }
                // Prints the raw sWarehouseID, so a drop shipment prints the literal DropShip
                // here.
                if (dbReader["ysnPOWarehouseID"].ToString() == "True")
                {
                    sAddress += String.Format("{0}", db.checkEmptyAddLineFeed(sWarehouseID));
                }
                if (dbReader["ysnPOWarehouseName"].ToString() == "True")
                {
                    sAddress += String.Format("{0}", db.checkEmptyAddLineFeed(sWarehouseName));
                }
                if (dbReader["ysnPOWarehouseAttention"].ToString() == "True")
                {
                    sAddress += String.Format("{0}", db.checkEmptyAddLineFeed(sAttention));
                }
                // Which reference flag applies depends only on the ID, even when the drop-ship
                // branch above fell back to the warehouse table.
                if (sWarehouseID == "DropShip")
                {
                    if (dbReader["ysnReferenceDS"].ToString() == "True")
                    {
                        sAddress += String.Format("{0}", db.checkEmptyAddLineFeed(sReference));
                    }
                }
                else
                {
                    if (dbReader["ysnReferenceWH"].ToString() == "True")
                    {
                        sAddress += String.Format("{0}", db.checkEmptyAddLineFeed(sReference));
                    }
                }
                // Shares the ysnPOAddress1 through ysnPOEMail flags with getSupplierAddress, so
                // changing one of them in the preferences affects both blocks.
                if (dbReader["ysnPOAddress1"].ToString() == "True")
                {
                    sAddress += String.Format("{0}", db.checkEmptyAddLineFeed(sAddress1));
                }
                if (dbReader["ysnPOAddress2"].ToString() == "True")
                {
                    sAddress += String.Format("{0}", db.checkEmptyAddLineFeed(sAddress2));
                }
                if (dbReader["ysnPOCity"].ToString() == "True")
                {
                    // Same one-line city/state/zip assembly as the other builders.
                    sCSZC = String.Format("{0}{1} ", db.checkEmpty(sCity), sComma);
                }
                if (dbReader["ysnPOStateShort"].ToString() == "True")
                {
                    sCSZC += String.Format("{0}{1} ", db.checkEmpty(sState), sComma);
                }
                else if (dbReader["ysnPOState"].ToString() == "True")
                {
                    sCSZC += String.Format("{0}{1} ", db.checkEmpty(sSPName), sComma);
                }
                if (dbReader["ysnPOZipCode"].ToString() == "True")
                {
                    sCSZC += String.Format("{0}", db.checkEmpty(sZipCode));
                }
                // Always appended, after the street lines.
                sAddress += db.checkEmptyAddLineFeed(sCSZC);
                if (dbReader["ysnPOCountry"].ToString() == "True")
                {
                    sAddress += String.Format("{0}", db.checkEmptyAddLineFeed(sCountry));
                }
                if (dbReader["ysnPOPhone"].ToString() == "True")
                {
                    sAddress += String.Format("{0}", db.checkEmptyAddLineFeed(sPhone));
                }
                if (dbReader["ysnPOFax"].ToString() == "True")
                {
                    sAddress += String.Format("{0}", db.checkEmptyAddLineFeed(sFax));
                }
                if (dbReader["ysnPOEMail"].ToString() == "True")
                {
                    sAddress += String.Format("{0}", db.checkEmptyAddLineFeed(sEmail));
                }
            }
            // Closed before the optional requester query reuses the command.
            dbReader.Close();
            long lRequesterID;
            // Only a value that parses as a long is queried, and the parsed number, not the raw
            // text, goes into the SQL; other values add no requester line.
            if (!string.IsNullOrEmpty(sRequesterID) && long.TryParse(sRequesterID, out lRequesterID))
            {
                dbReader = db.getDataReader(dbCommand, String.Format("SELECT tblRequester.FirstName, tblRequester.MiddleInitial, tblRequester.LastName, tblRequester.Phone, tblRequester.intExtension FROM tblRequester WHERE RequesterID={0}", lRequesterID));
                while (dbReader.Read())
                {
                    // Without a middle initial the line is "First Last Phone Ext"; with one, the
                    // initial follows the last name: "First Last M Phone Ext".
                    if (String.IsNullOrEmpty(dbReader["MiddleInitial"].ToString()))
                    {
                        sRequester = String.Format("{0} {1} {2} {3}", db.checkEmpty(dbReader["FirstName"].ToString()), db.checkEmpty(dbReader["LastName"].ToString()), db.checkEmpty(dbReader["Phone"].ToString()), db.checkEmpty(dbReader["intExtension"].ToString()));
                    }
                    else
                    {
                        sRequester = String.Format("{0} {1} {2} {3} {4}", db.checkEmpty(dbReader["FirstName"].ToString()), db.checkEmpty(dbReader["LastName"].ToString()), db.checkEmpty(dbReader["MiddleInitial"].ToString()), db.checkEmpty(dbReader["Phone"].ToString()), db.checkEmpty(dbReader["intExtension"].ToString()));
                    }
                    // Not gated by any preference flag, and added after every flagged line; each
                    // matching row adds one line.
                    sAddress += String.Format("{0}", db.checkEmptyAddLineFeed(sRequester));
                }
                dbReader.Close();
            }

            // Guard keeps Remove from throwing on an empty block.
            if (sAddress.Length > 0)
            {
                // Removes the two-character terminator after the last line.
                sAddress = sAddress.Remove(sAddress.Length - 2, 2);
            }
            return sAddress;
        }

        /// <summary>
        /// Company block for purchase orders: the company name, then street, suite, city-state-zip
        /// and phone from tblPreferences, then the optional supplier customer number and PO contact
        /// lines from the preferences rows.
        /// </summary>
        public static string getPOCompanyAddress(OleDbCommand dbCommand, string sSupplierCustomerNumber)
        {
            string sAddress = "";
            // Prefix placed before the PO contact; cleared when the standard format is on.
            string sAttention = "ATTN: ";
            // The name line ends in a literal \r\n, so sAddress always has at least two characters
            // when the final Remove runs, even if sCompanyName is null.
            sAddress = Program.sCompanyName + "\r\n";
            // City, state and zip are one stored column here, aliased zip, so no comma handling
            // applies to this block.
            OleDbDataReader dbReader = db.getDataReader(dbCommand, "SELECT tblPreferences.Street, tblPreferences.Suite, tblPreferences.[City State Zip Code] as zip,tblPreferences.[Phone Number] as Phone FROM tblPreferences");
            while (dbReader.Read())
            {
                sAddress += String.Format("{0}", db.checkEmptyAddLineFeed(dbReader["Street"].ToString()));
                sAddress += String.Format("{0}", db.checkEmptyAddLineFeed(dbReader["Suite"].ToString()));
                sAddress += String.Format("{0}", db.checkEmptyAddLineFeed(dbReader["zip"].ToString()));

                // The Phone: label is written only when a phone exists, so no bare label appears.
                if (!string.IsNullOrEmpty(dbReader["Phone"].ToString()))
                {
                    sAddress += String.Format("Phone: {0}", db.checkEmptyAddLineFeed(dbReader["Phone"].ToString()));
                }
            }
            dbReader.Close();
            dbReader = db.getDataReader(dbCommand, "SELECT tblPreferencesInvoiceAddress.* FROM tblPreferencesInvoiceAddress");
            while (dbReader.Read())
            {
                // Here the standard format removes the ATTN: prefix instead of commas.
                if (dbReader["bConformStandard"].ToString() == "True")
                {
                    sAttention = "";
                }
                // Needs both the flag and a non-empty number; otherwise no Customer# line is
                // written.
                if (dbReader["ysnPOSupplierCustomerNumber"].ToString() == "True")
                {
                    if (!string.IsNullOrEmpty(sSupplierCustomerNumber))
                    {
                        sAddress += String.Format("Customer# {0}", db.checkEmptyAddLineFeed(sSupplierCustomerNumber));
                    }
                }

                if (dbReader["ysnPOContact"].ToString() == "True")
                {
                    // An empty contact writes nothing, even with the flag on.
                    if (!string.IsNullOrEmpty(dbReader["sPOContact"].ToString()))
                    {
                        // Placeholder {1} comes first, so the line reads "ATTN: " followed by the
                        // contact, or only the contact when the prefix was cleared.
                        sAddress += String.Format("{1}{0}", db.checkEmptyAddLineFeed(dbReader["sPOContact"].ToString()), sAttention);
                    }
                }
            }
            dbReader.Close();
            // No length guard is needed, because the company name line always supplies at least
            // the two characters removed here.
            sAddress = sAddress.Remove(sAddress.Length - 2, 2);
            return sAddress;
        }
    }
}
