/*
 * Builds a typed customer dataset for each record listed in a standard report dataset and writes
 * it, with its schema, as XML into the listening folder. For each record's link ID it reads the
 * customer row, with the billing method turned into text, and all of that customer's requesters.
 * When the function name contains UDF_, it also adds one row from a user-defined table. A failure
 * for one customer is logged or absorbed, and the loop moves on. After the loop, the report
 * settings add a date-range header row, and the folder and file name fall back to defaults before
 * writing.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Collections.Generic;
using System.Reflection;
using System.IO;

namespace ZenriLia
{
    class CustomerCommon
    {
        /// <summary>
        /// One connection and one command serve every customer in dsRecords.tblRecords.
        /// sFunctionName decides whether user-defined fields are read and, through
        /// Utils.getUDFName, which user table description is used.
        /// </summary>
        public static void doXML_withFilter(int lngStatusType, DataSetStandardReport dsRecords, int lngExtendedCheck, string sFunctionName)
        {
            string strSql = "";
            string sCustomerID = "";
            DataSetCustomer ds = new DataSetCustomer();
            OleDbConnection dbConn = new OleDbConnection(db.ConnectionString);
            dbConn.Open();
            OleDbCommand cmdTemp = new OleDbCommand();
            cmdTemp.Connection = dbConn;
            // dataReader starts as null so the general catch can tell whether a reader was ever
            // opened before it tries to close it.
            OleDbDataReader dataReader = null;       
            
            for (int iCustRow = 0; iCustRow < dsRecords.tblRecords.Count; iCustRow++)
            {
                try
                {
                    // sLinkID holds the customer code. Its quotes are doubled because it is
                    // spliced into the quoted WHERE clauses.
                    sCustomerID = dsRecords.tblRecords[iCustRow].sLinkID.ToString();
                    string sCustomerIDSql = sCustomerID.Replace("'", "''");

                    // first zone is main Customer Section
                    try
                    {
                        strSql = "SELECT tblCustomers.CustomerID, tblCustomers.CompanyName, tblCustomers.TypeofCustomer, tblCustomers.Address1, tblCustomers.Address2, tblCustomers.City, ";
                        strSql += "tblCustomers.ZipCode, tblCustomers.Country, tblRegion.strRegionName, tblCustomers.EMail, tblTaxGroups.GroupCode, tblCustomers.DiscountPercent, ";
                        strSql += "tblCustomers.Active, tblCustomers.QtyPricing, tblCustomers.PriceID, tblCustomers.Comments, tblCustomers.ysnCreditHold, tblCustomers.strHeldBy, ";
                        strSql += "tblCustomers.dtmHeldDate, tblCustomers.strDefaultPaymentTerm, tblCustomers.lngCustomerID, tblCustomers.Phone, tblCustomers.Fax, tblCustomers.OtherPhone, ";
                        strSql += "tblCustomers.ysnModified, tblCustomers.CreditLimit, tblCustomers.ysnSometimesBillto, tblCustomers.strAttention, tblCustomers.intLabourSurchargeFlag, ";
                        strSql += "tblCustomers.intTravelSurchargeFlag, tblCustomers.dblLabourSurcharge, tblCustomers.dblTravelSurcharge, tblCustomers.strPhoneNumber, tblCustomers.strFaxNumber, ";
                        strSql += "tblCustomers.ysnExported, tblCustomers.State, tblCustomers.strSalesperson, tblCustomers.sCustomerPassword, tblCustomers.ysnWebActive, ";
                        strSql += "tblPaymentTypes.strMethod, tblCustomers.intBillingMethod, tblCustomers.intLongDistance, tblCustomers.ysnProspect, tblCustomers.dtmStartDate, tblCustomers.strWebsite, tblCustomers.lngCurrencyID, tblCustomers.ysnVIP, tblBillTo.BillToID ";
                        strSql += "FROM tblRegion RIGHT JOIN (tblTaxGroups RIGHT JOIN ((tblCustomers LEFT JOIN tblPaymentTypes ON tblCustomers.lngPaymentTypeID = tblPaymentTypes.lngPaymentTypeID) LEFT JOIN tblBillTo ON tblCustomers.CustomerID = tblBillTo.CustomerID) ON tblTaxGroups.GroupID = tblCustomers.TaxGroupID) ON tblRegion.strRegionID = tblCustomers.strRegionID ";
                        strSql += string.Format("WHERE (((tblCustomers.CustomerID)='{0}'))", sCustomerIDSql);
                       
                        dataReader = db.getDataReader(cmdTemp, strSql);
                        dataReader.Read();
                        // Only the first matching customer row is copied. An unknown code leaves
                        // HasRows false, and nothing is added.
                        if (dataReader.HasRows)
                        {
                            DataSetCustomer.tblCustomersRow row = ds.tblCustomers.NewtblCustomersRow();
                            for (int iElement = 0; iElement < dataReader.FieldCount; iElement++)
                            {
                                row[iElement] = dataReader.GetValue(iElement);
                            }
                            // intBillingMethod becomes a text label. Values outside Print, Email
                            // and Fax leave BillingMethod unset. A DBNull makes Convert.ToInt32
                            // throw, and the outer catch logs it.
                            switch (Convert.ToInt32(dataReader["intBillingMethod"]))
                            {
                                case (int)EmailWeb.Webdispatch.BillingMethod.Print:
                                    row["BillingMethod"] = "Print";
                                    break;
                                case (int)EmailWeb.Webdispatch.BillingMethod.Email:
                                    row["BillingMethod"] = "Email";
                                    break;
                                case (int)EmailWeb.Webdispatch.BillingMethod.Fax:
                                    row["BillingMethod"] = "Fax";
                                    break;
                                default:
                                    break;
                            }
                            ds.tblCustomers.AddtblCustomersRow(row);

                        }
                        dataReader.Close();
                    }
                    catch (ConstraintException)
                    {
                        // A constraint violation while adding the customer row is absorbed after
                        // the reader is closed, so the requester step still runs for this
                        // customer.
                        dataReader.Close();
                    }

                    // Second Zone Requester Section
                    try
                    {
                        strSql = "SELECT tblRequester.FirstName, tblRequester.MiddleInitial, tblRequester.LastName, tblRequester.Comments, tblRequester.Phone, ";
                        strSql += "tblRequester.intExtension, tblRequester.RequesterFax, tblRequester.RequesterOtherPhone, tblRequester.RequesterPager, ";
                        strSql += "tblRequester.strRequesterEmail, tblRequester.strRequesterTitle, tblRequester.ysnActive, tblRequester.CustomerID, tblRequester.ysnMainContact, tblRequester.ysnOptIn ";
                        strSql += "FROM tblRequester ";
                        strSql += string.Format("WHERE (((tblRequester.CustomerID)='{0}'))", sCustomerIDSql);
                       
                        dataReader = db.getDataReader(cmdTemp, strSql);
                        // Every requester of the customer is added, copied by ordinal. The column
                        // order selected must therefore match tblRequester.
                        while (dataReader.Read())
                        {
                            DataSetCustomer.tblRequesterRow row = ds.tblRequester.NewtblRequesterRow();

                            for (int iElement = 0; iElement < dataReader.FieldCount; iElement++)
                            {
                                row[iElement] = dataReader.GetValue(iElement);
                            }
                            ds.tblRequester.AddtblRequesterRow(row);
                        }
                        dataReader.Close();
                    }
                    catch (ConstraintException)
                    {
                        dataReader.Close();
                    }

                    // get User def fields
                    if (sFunctionName.Contains("UDF_"))                    
                        UserScreens_Standard(sCustomerID, dbConn, ds, Utils.getUDFName(sFunctionName));                   
                }
                catch (ConstraintException)
                {
                    dataReader.Close();
                }
                catch (System.Exception ex)
                {
                    // Any other failure is logged with the last SQL string, the open reader is
                    // closed, and the loop continues with the next customer.
                    Program.WriteError(string.Format("CustomerCommon.doXML{0}{1} SQL = {2}", ex.Message, Environment.NewLine, strSql));
                    if (dataReader != null)
                        dataReader.Close();
                }
            }
            // The header row is added only when the settings table has a row. From the first
            // settings row, the start and end dates are parsed into columns 2 and 3. An empty date
            // leaves its column unset.
            if (dsRecords.tblSettings.Rows.Count > 0)
            {
                // Build model class \ model number range into header
                DataSetCustomer.tblMiscellaneousRow rowDataSetGeneral = ds.tblMiscellaneous.NewtblMiscellaneousRow();

                rowDataSetGeneral[0] = "Model Class \\ Model Number";
                if (!string.IsNullOrEmpty(dsRecords.tblSettings[0].startdate))
                {
                    rowDataSetGeneral[2] = Convert.ToDateTime(dsRecords.tblSettings[0].startdate);
                }
                if (!string.IsNullOrEmpty(dsRecords.tblSettings[0].enddate))
                {
                    rowDataSetGeneral[3] = Convert.ToDateTime(dsRecords.tblSettings[0].enddate);
                }
                ds.tblMiscellaneous.AddtblMiscellaneousRow(rowDataSetGeneral);
            }
            if (ds == null)
                return;

            // Set folder location to write file
            string sAppDir = Path.GetDirectoryName(Assembly.GetAssembly(typeof(Program)).CodeBase).Remove(0, 6);
            // Without a listening folder, the XML is written beside the assembly. CodeBase is a
            // file URI, so removing six characters strips the leading file part. For example,
            // file:\C:\App\bin becomes C:\App\bin.
            if (Program.sListeningFolder == string.Empty || Program.sListeningFolder == null)
                Program.sListeningFolder = sAppDir;

            // Check file name
            if (string.IsNullOrEmpty(Program.sSharedFileName) || Program.sSharedFileName == "dashboardService")
                Program.sSharedFileName = "dashboardInventory";

            // An empty shared file name, or dashboardService, is replaced by dashboardInventory.
            // FileMode.Create then replaces any existing file of that name.
            using (FileStream streamWrite = new FileStream($"{Program.sListeningFolder + "\\"}{Program.sSharedFileName}.xml", FileMode.Create))
            {
                ds.WriteXml(streamWrite, XmlWriteMode.WriteSchema);
            }
            // The connection, command and dataset are disposed only after the file write succeeds.
            dbConn.Dispose();
            cmdTemp.Dispose();
            ds.Dispose();
        }
        /// <summary>
        /// Adds at most one tblUserTables row for a customer. tblUserTables maps the CUST category
        /// and a description to a table name, and that table is then read by strPrimaryKey. Any
        /// exception is logged here and not rethrown, so the caller's loop carries on.
        /// </summary>
        private static void UserScreens_Standard(string sCustomerID, OleDbConnection dbConn, DataSetCustomer ds, string sUserDef)
        {
            try
            {
                string sTableName = "";
                OleDbCommand cmdTemp = new OleDbCommand();
                cmdTemp.Connection = dbConn;
                OleDbDataReader dataReader;
                string sSql = "";

                // Do a select on the Category and Description of the user selector to get the table name  
                // if no description defined set to Main as it isn't required
                if (string.IsNullOrEmpty(sUserDef)) sUserDef = "Main";
                // Only the first matching tblUserTables row is used. No match leaves the table
                // name empty, and the field read is skipped.
                sSql = string.Format("SELECT * FROM tblUserTables WHERE strCategory='CUST' AND strDescription ='{0}'", sUserDef.Replace("'", "''"));
                dataReader = db.getDataReader(cmdTemp, sSql);
                dataReader.Read();
                if (dataReader.HasRows)
                {
                    sTableName = dataReader["strTableName"].ToString();
                    
                }
                dataReader.Close();
                if (!string.IsNullOrEmpty(sTableName))
                {
                    // Go get the remaining fields 
                    sSql = string.Format("SELECT * FROM {0} WHERE strPrimaryKey = '{1}'", sTableName, (sCustomerID ?? "").Replace("'", "''"));
                    // The table name from tblUserTables is inserted as an identifier without
                    // quotes. The customer code is quoted, with single quotes doubled and null
                    // treated as empty.
                    dataReader = db.getDataReader(cmdTemp, sSql);
                    if (dataReader.Read())
                    {
                        // Only the first row for this key is used. Each of Field1 to Field5 is
                        // copied as a string when that column exists, and missing columns stay
                        // unset.
                        DataSetCustomer.tblUserTablesRow row = ds.tblUserTables.NewtblUserTablesRow();
                        // We need to see if the column name exists in dataReader before attempting to assign it
                        if (Utils.ColumnExists(dataReader, "Field1"))
                            row["Field1"] = dataReader["Field1"].ToString();
                        if (Utils.ColumnExists(dataReader, "Field2"))
                            row["Field2"] = dataReader["Field2"].ToString();
                        if (Utils.ColumnExists(dataReader, "Field3"))
                            row["Field3"] = dataReader["Field3"].ToString();
                        if (Utils.ColumnExists(dataReader, "Field4"))
                            row["Field4"] = dataReader["Field4"].ToString();
                        if (Utils.ColumnExists(dataReader, "Field5"))
                            row["Field5"] = dataReader["Field5"].ToString();
                        // The row records the customer code and the description used, which is
                        // Main when none was given.
                        row["CustomerID"] = sCustomerID;
                        row["Description"] = sUserDef;
                        ds.tblUserTables.AddtblUserTablesRow(row);
                    }
                    dataReader.Close();
                }
            }
            catch (Exception ex)
            {
                Program.WriteError(string.Format("UserScreens_Standard{0}", ex.Message));
            }
        }
    }
}
