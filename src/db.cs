/*
 * Builds SQL text and runs it over OLE DB for the rest of the program, keeping connection settings
 * and reusable column lists in static properties. getUserConnectionString reads the server and
 * database from an XML file and must run before getSESECValue or getDataField2, which open their
 * own connections from ConnectionString. Most query helpers instead take the caller's
 * OleDbCommand, overwrite its CommandText and run it on whatever connection and transaction that
 * command already carries, so one command is reused for a chain of statements. The checkNulls
 * family and parseChars turn values into text already wrapped in quotes, or the bare keyword null,
 * ready to splice into statements.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Linq;
using System.Windows.Forms;
using System.Xml;

namespace ZenriLia
{
    /// <summary>
    /// Every member is static, so the connection string, database type and column lists are shared
    /// by all callers in the process and hold whatever was last assigned.
    /// </summary>
    public static class db
    {
        /// <summary>
        /// Each of these *_FieldList properties stays null until its matching get...FieldList
        /// method below assigns it. Concatenating one into a query before that call puts an empty
        /// segment where the columns should be, because C# treats a null string as empty in
        /// concatenation.
        /// </summary>
        public static string tblCreditMemo_FieldList { get; set; }
        public static string tblInvoice_FieldList { get; set; }
        public static string tblSE_FieldList { get; set; }
        public static string tblSEC_FieldList { get; set; }
        public static string tblTask_FieldList { get; set; }
        public static string tblServiceRequest_FieldList { get; set; }
        public static string tblServiceTaskTech_FieldList { get; set; }
        public static string tblServiceTaskTechTime_FieldList { get; set; }
        public static string tblProvider_FieldList { get; set; }
        public static string tblPO_FieldList { get; set; }
        public static string tblSuppliers_FieldList { get; set; }
        public static string tblMCMN_FieldList { get; set; }
        public static string tblReturnOrder_FieldList { get; set; }
        public static string tblReturnOrderMeters_FieldList { get; set; }
        public static string tblPBDetails_FieldList { get; set; }
        public static string tblInventory_FieldList { get; set; }
        public static string tblInventoryStockProf_FieldList { get; set; }
        public static string tblInventorySerialized_FieldList { get; set; }
        public static string tblWarehouses_FieldList { get; set; }
        public static string tblCustomers_FieldList { get; set; }
        /// <summary>
        /// Holds a complete SELECT statement rather than a column list; getCalriRioServiceField
        /// fills it.
        /// </summary>
        public static string serviceField_CalriRio { get; set; }
        /// <summary>
        /// Set by getUserConnectionString. getSESECValue and getDataField2 open fresh connections
        /// from it, so they depend on it having been set first.
        /// </summary>
        public static string ConnectionString { get; set; }
        /// <summary>
        /// Written by getUserConnectionString and setDatabaseType; nothing in this class reads it.
        /// </summary>
        public static int iDatabaseType { get; set; }

        // 0 = not set
        // 1 = MS-Access
        // 2 = Sql Server

        public static void getUserConnectionString(string sLoginCredentials)
        {
            string sDatabase = "";
            string sServer = "";
            // By default the config file is looked for in the directory that holds the running
            // executable.
            string sPath = System.IO.Path.GetDirectoryName(Application.ExecutablePath);

            // test if running on AWS...
            string sAWS_Path = @"C:\Users\PhotonUser\My Files\Home Folder";
            // When Program.isRunningAWS accepts that folder, msclient.xml is read from there
            // instead.
            if (Program.isRunningAWS(sAWS_Path)) sPath = sAWS_Path;

            XmlDocument doc = new XmlDocument();
            // Load throws if the file is missing or is not well-formed XML. Nothing here catches
            // it, so the exception reaches the caller unchanged.
            doc.Load($@"{sPath}\msclient.xml");
            XmlNodeList elemList = doc.GetElementsByTagName("config");
            // Only the first config element is read, and its children are taken by position: the
            // first child's text is the database name and the second child's is the server name.
            // Swapping their order in the file swaps the two values.
            sDatabase = elemList[0].ChildNodes.Item(0).InnerText.Trim();
            sServer = elemList[0].ChildNodes.Item(1).InnerText.Trim();

            // The type is set to SQL Server whatever the file contains, because the string built
            // below always names the SQLOLEDB provider.
            iDatabaseType = 2;
            // Credentials are appended as they are, as the last segment, so they must already be
            // in key=value form. Example: server SQL01, database Main and "Integrated
            // Security=SSPI" give "Provider=SQLOLEDB;DRIVER=SQL Server;SERVER=SQL01;Persist
            // Security Info=True;DATABASE=Main;Integrated Security=SSPI".
            ConnectionString = String.Format("Provider=SQLOLEDB;DRIVER=SQL Server;SERVER={0};Persist Security Info=True;DATABASE={1};{2}", sServer, sDatabase, sLoginCredentials);
        }

        /// <summary>
        /// Classifies an existing connection string by its provider. A string that contains the Jet
        /// 4.0 provider name means Access; anything else, including an empty string, means SQL
        /// Server. A null string throws from Contains.
        /// </summary>
        public static void setDatabaseType(string sConnectionString)
        {
            if (sConnectionString.Contains("Microsoft.Jet.OLEDB.4.0"))
            {
                iDatabaseType = 1;
            }
            else
            {
                iDatabaseType = 2;
            }
        }

        public static string InsertRecord(OleDbCommand cmd, string sqlText)
        {
            try
            {
                cmd.CommandText = sqlText;
                cmd.ExecuteNonQuery();
                //
                // get newly inserter record id...
                //
                cmd.CommandText = "SELECT @@IDENTITY";
                return Convert.ToString(cmd.ExecuteScalar());
            }
            catch (Exception ex)
            {
                // Only the message survives. The original exception is not attached as
                // InnerException, so callers lose its type and stack trace; the other helpers here
                // rethrow the same way.
                throw new Exception("db.InsertRecord(): " + ex.Message);
            }
        }
        /// <summary>
        /// Asks SQL Server for the last identity value issued for the named table by any session.
        /// This can differ from what InsertRecord returns when other connections insert at the same
        /// time. IDENT_CURRENT gives NULL for an unknown table, which comes back here as an empty
        /// string.
        /// </summary>
        public static string getSeed(OleDbCommand cmd, string sTableName)
        {
            try
            {
                cmd.CommandText = String.Format("SELECT IDENT_CURRENT('{0}')", sTableName);
                return Convert.ToString(cmd.ExecuteScalar());
            }
            catch (Exception ex)
            {
                throw new Exception("db.getSeed(): " + ex.Message);
            }
        }
        /// <summary>
        /// Executes any statement that returns no rows. The affected-row count from ExecuteNonQuery
        /// is discarded, so an UPDATE that matches nothing still returns normally.
        /// </summary>
        public static void UpdateRecord(OleDbCommand cmd, string sqlText)
        {
            try
            {
                cmd.CommandText = sqlText;
                cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                throw new Exception("db.UpdateRecord(): " + ex.Message);
            }
        }

        /// <summary>
        /// Returns an open reader that the caller owns and must close. The methods in this class
        /// close each reader before they reuse the command for the next statement on the same
        /// connection.
        /// </summary>
        public static OleDbDataReader getDataReader(OleDbCommand cmd, string sqlText)
        {
            try
            {
                cmd.CommandText = sqlText;
                return cmd.ExecuteReader();
            }
            catch (Exception ex)
            {
                throw new Exception("db.getDataReader(): " + ex.Message);
            }
        }
        /// <summary>
        /// Inserts a one-column row holding sValue into sTable unless a row with that value already
        /// exists, and returns nothing in either case.
        /// </summary>
        public static void checkRecordExists(OleDbCommand cmd, string sTable, string sFieldName, string sValue)
        {
            string sqlText = "";
            try
            {
                // parse the value for apostraphes so they don't mess up the sql insert statement...
                sValue = parseChars(sValue);

                // parseChars has already wrapped the value in quotes, so O'Neil becomes 'ONeil'
                // and the same text serves in both the WHERE and the INSERT. For null or empty
                // input the text is the bare word null, and "= null" matches no row under standard
                // SQL null rules, so the insert branch runs.
                sqlText = String.Format("Select {0} from {1} where {0} = {2}", sFieldName, sTable, sValue);
                OleDbDataReader dataReader = getDataReader(cmd, sqlText);
                // Read moves to the first row; HasRows reports whether the query returned any row
                // at all, whatever that call did.
                dataReader.Read();
                if (!dataReader.HasRows)
                {
                    // The reader is closed before the INSERT because it still occupies the
                    // command's connection.
                    dataReader.Close();
                    cmd.CommandText = String.Format("Insert into {0}({1}) Values({2})", sTable, sFieldName, sValue.ToString());
                    cmd.ExecuteNonQuery();
                    return;
                }

                dataReader.Close();
                return;
            }
            catch (Exception ex)
            {
                throw new Exception(String.Format("db.checkRecordExists(): {0}", ex.Message + "\r\n SQL = " + sqlText));
            }
        }
        /// <summary>
        /// Builds an ID from the bill-to ID, a hyphen and a number one higher than the count of
        /// existing IDs that start with that prefix. Example: with ACME-1 and ACME-2 present, two
        /// rows match, i ends at 3 and the result is ACME-3.
        /// </summary>
        public static string createCustomerID(OleDbCommand cmd, string sBillToID)
        {
            try
            {
                int i = 1;
                OleDbDataReader dataReader;
                // Left takes the first length+1 characters, which compares against the ID plus its
                // hyphen, so ACME matches ACME-7 but not ACMEX-1. Apostrophes are doubled only
                // inside the literal; the length is taken from the raw ID, which is the length of
                // the text the literal stands for.
                dataReader = getDataReader(cmd, "SELECT tblCustomers.CustomerID FROM tblCustomers WHERE ((Left([CustomerID]," + (sBillToID.Length + 1).ToString() + ")='" + sBillToID.Replace("'", "''") + "-'))");
                // Each returned row adds one; the loop only counts and reads no values.
                while (dataReader.Read()) { i++; }

                dataReader.Close();
                return sBillToID + "-" + i.ToString();

            }
            catch (Exception ex)
            {
                throw new Exception(String.Format("db.createCustomerID(): {0}", ex.Message));
            }
        }
        /// <summary>
        /// Returns the lngMCMNID of the model class and number pair, first creating the tblMCMN row
        /// and its meter rows when the pair is new. A new row gets its default task and request PM
        /// type IDs from tblPreferences, a fixed description and a Monthly PM period. Meter rows
        /// are added only when yMetered is true.
        /// </summary>
        public static string checkMCMNExists(OleDbCommand cmd, string sMCValue, string sMNValue, bool yMetered, int iNumberOfMeters, string serialNumber)
        {
            try
            {
                string sqlText = "", sMCMNID = "";
                bool bMeterFound = true;
                // Both values come back quoted, so the comparisons with "'Copier'" and "'Printer'"
                // further down include the quote marks. A null or empty value becomes null, which
                // matches nothing in the lookup and leads to an insert.
                sMCValue = checkNullsChars(sMCValue);
                sMNValue = checkNullsChars(sMNValue);

                sqlText = String.Format("Select lngMCMNID from tblMCMN where strModelClass = {0} And strModelNumber = {1}", sMCValue, sMNValue);
                OleDbDataReader dataReader;
                dataReader = getDataReader(cmd, sqlText);
                dataReader.Read();
                if (!dataReader.HasRows)
                {
                    // Closed here because the same command is about to be reused for the
                    // preferences query.
                    dataReader.Close();
                    int iTask = 0, iRequests = 0;
                    //  get preferences record...
                    dataReader = getDataReader(cmd, "SELECT lngDefaultTaskPMTypeID, lngDefaultRequestPMTypeID FROM tblPreferences");
                    dataReader.Read();
                    // Only the first preferences row is used; when there is no row, both defaults
                    // remain 0.
                    if (dataReader.HasRows)
                    {
                        iTask = Convert.ToInt32(dataReader.GetValue(0).ToString());
                        iRequests = Convert.ToInt32(dataReader.GetValue(1).ToString());
                    }
                    dataReader.Close();

                    sqlText = "Insert into tblMCMN (strModelClass, strModelNumber, strDescription, strPMPeriod, ysnMetered, lngDefaultTaskPMTypeID, lngDefaultRequestPMTypeID) ";
                    sqlText += "Values(";
                    sqlText += sMCValue + ", ";
                    sqlText += sMNValue + ", ";
                    sqlText += "'Model Description', 'Monthly', ";
                    // The metered flag is written as the number 1 or 0.
                    sqlText += (yMetered ? 1 : 0) + ", ";
                    // checkNulls quotes the number, so a default of 0 is written as '0' rather
                    // than null, because "0" is not an empty string.
                    sqlText += checkNulls(iTask.ToString()) + ", ";
                    sqlText += checkNulls(iRequests.ToString()) + ")";
                    cmd.CommandText = sqlText;
                    cmd.ExecuteNonQuery();
                    //
                    // get newly inserter record id...
                    //
                    cmd.CommandText = "SELECT @@IDENTITY";
                    // Read on the same command straight after the insert so that it belongs to
                    // this row; every meter insert below uses it as the parent key.
                    sMCMNID = Convert.ToString(cmd.ExecuteScalar());

                    // The fixed serial-number branches take the place of the generic meters. Each
                    // branch that matches clears bMeterFound, which skips the numbered loop below.
                    if (yMetered == true)
                    {
                        // create meter records...

                        // Hard coded correction for a specific customer
                        if (serialNumber == "508889")
                        {
                            // A match on this serial with a model class other than Copier or
                            // Printer leaves bMeterFound true, so the generic numbered meters are
                            // created instead.
                            if (sMCValue == "'Copier'")
                            {
                                bMeterFound = false;
                                cmd.CommandText = String.Format("Insert into tblMCMNMeter (lngMCMNID, strMeterName) Values({0}, 'B/W Copy Meter')", sMCMNID);
                                cmd.ExecuteNonQuery();
                                cmd.CommandText = String.Format("Insert into tblMCMNMeter (lngMCMNID, strMeterName) Values({0}, 'Color Copy Meter')", sMCMNID);
                                cmd.ExecuteNonQuery();
                                cmd.CommandText = String.Format("Insert into tblMCMNMeter (lngMCMNID, strMeterName) Values({0}, 'B/W Print Meter')", sMCMNID);
                                cmd.ExecuteNonQuery();
                                cmd.CommandText = String.Format("Insert into tblMCMNMeter (lngMCMNID, strMeterName) Values({0}, 'B/W Print Meter')", sMCMNID);
                                cmd.ExecuteNonQuery();
                                cmd.CommandText = String.Format("Insert into tblMCMNMeter (lngMCMNID, strMeterName) Values({0}, 'Scans')", sMCMNID);
                                cmd.ExecuteNonQuery();
                                cmd.CommandText = String.Format("Insert into tblMCMNMeter (lngMCMNID, strMeterName) Values({0}, 'Fax')", sMCMNID);
                                cmd.ExecuteNonQuery();
                            }
                            else if (sMCValue == "'Printer'")
                            {
                                bMeterFound = false;
                                cmd.CommandText = String.Format("Insert into tblMCMNMeter (lngMCMNID, strMeterName) Values({0}, 'B/W Print Meter')", sMCMNID);
                                cmd.ExecuteNonQuery();
                                cmd.CommandText = String.Format("Insert into tblMCMNMeter (lngMCMNID, strMeterName) Values({0}, 'Color Print Meter')", sMCMNID);
                                cmd.ExecuteNonQuery();
                            }
                        }
                        // Hard coded correction for another specific customer
                        if (serialNumber == "523024")
                        {
                            // This check does not depend on the one before it, so a serial that
                            // matches it clears the flag whatever the model class is.
                            bMeterFound = false;
                            cmd.CommandText = String.Format("Insert into tblMCMNMeter (lngMCMNID, strMeterName) Values({0}, 'Black')", sMCMNID);
                            cmd.ExecuteNonQuery();
                            cmd.CommandText = String.Format("Insert into tblMCMNMeter (lngMCMNID, strMeterName) Values({0}, 'Color')", sMCMNID);
                            cmd.ExecuteNonQuery();
                        }

                        if (bMeterFound == true)
                        {
                            // Inserts Meter1 through MeterN. For example, 3 gives Meter1, Meter2
                            // and Meter3. With iNumberOfMeters of 0 or less the loop body never
                            // runs and the model is left without meters.
                            for (int i = 1; i < iNumberOfMeters + 1; i++)
                            {
                                cmd.CommandText = String.Format("Insert into tblMCMNMeter (lngMCMNID, strMeterName) Values({0}, 'Meter" + i.ToString() + "')", sMCMNID);
                                cmd.ExecuteNonQuery();
                            }
                        }
                    }
                }
                else
                {
                    // On a match, the ID comes from the first row; the reader is closed at the
                    // common exit just below.
                    sMCMNID = Convert.ToString(dataReader.GetValue(0).ToString());
                }

                dataReader.Close();
                return sMCMNID;
            }
            catch (Exception ex)
            {
                throw new Exception(String.Format("db.checkMCMNExists(): {0}", ex.Message));
            }

        }
        /// <summary>
        /// Returns true when the SELECT with the caller's WHERE text finds no row, and false when
        /// at least one row exists. sWhere is inserted as raw SQL, so the caller supplies the
        /// operators and quoting, for example "CustomerID = 'ACME-1'".
        /// </summary>
        public static bool isUnique(OleDbCommand cmd, string sField, string sTable, string sWhere)
        {
            try
            {
                string sqlText = "";
                sqlText = String.Format("SELECT {0} from {1} WHERE {2}", sField, sTable, sWhere);
                OleDbDataReader dataReader = getDataReader(cmd, sqlText);
                dataReader.Read();
                if (!dataReader.HasRows)
                {
                    dataReader.Close();
                    return true;
                }

                dataReader.Close();
                return false;
            }
            catch (Exception ex)
            {
                throw new Exception(String.Format("db.isUnique(): {0}", ex.Message));
            }
        }
        /// <summary>
        /// Runs the caller's query on the caller's command and returns the first column of the
        /// first row as text, or an empty string when no row comes back. A DBNull value also yields
        /// an empty string, because DBNull.ToString returns one. Other rows and columns are
        /// ignored.
        /// </summary>
        public static string getDataField(OleDbCommand cmd, string sqlText)
        {
            string sDataField = "";
            try
            {
                OleDbDataReader dataReader = getDataReader(cmd, sqlText);
                dataReader.Read();
                if (dataReader.HasRows)
                {
                    sDataField = Convert.ToString(dataReader.GetValue(0).ToString());
                }
                dataReader.Close();

                return sDataField;
            }
            catch (Exception ex)
            {
                throw new Exception(String.Format("db.getDataField(): {0}", ex.Message));
            }
        }
        /// <summary>
        /// Reads sField for the given lngSECID and lngSEID pair from tblServiceEquipmentContract.
        /// When that table has no matching row it tries tblServiceEquipmentContractAccessory, and
        /// it returns an empty string when neither has one. It works on its own connection, outside
        /// any connection or transaction the caller holds.
        /// </summary>
        public static string getSESECValue(long lngSEID, long lngSECID, string sField)
        {
            string sDataField = "";
            OleDbConnection myADOConn = new OleDbConnection(ConnectionString);
            // The connection is opened before the try block, so a failure to connect surfaces as
            // the provider's own exception without the method prefix.
            myADOConn.Open();
            OleDbCommand myADOCommand = new OleDbCommand();
            myADOCommand.Connection = myADOConn;
            OleDbDataReader dataReader = null;
            try
            {
                //
                // get SEC field value...
                //
                dataReader = getDataReader(myADOCommand, String.Format("SELECT {0} FROM tblServiceEquipmentContract WHERE lngSECID={1} and lngSEID={2}", sField, lngSECID, lngSEID));
                dataReader.Read();
                // A matching contract row wins even when its value is null; the accessory table is
                // consulted only when no contract row matched at all.
                if (dataReader.HasRows)
                {
                    sDataField = Convert.ToString(dataReader.GetValue(0).ToString());
                }
                else
                {
                    //
                    // if nothing returned from SEC, check the SEC Accessories table for the field...
                    //
                    dataReader.Close();
                    dataReader = getDataReader(myADOCommand, String.Format("SELECT {0} FROM tblServiceEquipmentContractAccessory WHERE lngSECID={1} and lngSEID={2}", sField, lngSECID, lngSEID));
                    dataReader.Read();
                    if (dataReader.HasRows)
                    {
                        sDataField = Convert.ToString(dataReader.GetValue(0).ToString());
                    }
                }

                dataReader.Close();
                dataReader.Dispose();
                myADOCommand.Dispose();
                myADOConn.Dispose();

                return sDataField;
            }
            catch (Exception ex)
            {
                throw new Exception(String.Format("db.getSESECValue(): {0}", ex.Message));
            }
        }
        /// <summary>
        /// Same result as getDataField, but on a new connection built from ConnectionString, for
        /// callers that have no command at hand. The query runs outside any transaction the caller
        /// holds on another connection.
        /// </summary>
        public static string getDataField2(string sqlText)
        {
            string sDataField = "";
            OleDbConnection myADOConn = new OleDbConnection(ConnectionString);
            myADOConn.Open();
            OleDbCommand myADOCommand = new OleDbCommand();
            myADOCommand.Connection = myADOConn;
            OleDbDataReader dataReader = null;
            try
            {
                dataReader = getDataReader(myADOCommand, sqlText);
                dataReader.Read();
                if (dataReader.HasRows)
                {
                    sDataField = Convert.ToString(dataReader.GetValue(0).ToString());
                }

                dataReader.Close();
                dataReader.Dispose();
                myADOCommand.Dispose();
                myADOConn.Dispose();

                return sDataField;
            }
            catch (Exception ex)
            {
                throw new Exception(String.Format("db.getDataField2(): {0}", ex.Message));
            }
        }
        /// <summary>
        /// Turns text into a quoted SQL string literal by deleting apostrophes and semicolons
        /// rather than escaping them, so the stored data loses those characters. Null or empty
        /// input returns the unquoted keyword null. Example: O'Brien; becomes 'OBrien'.
        /// </summary>
        public static string parseChars(string sData)
        {
            try
            {
                if (String.IsNullOrEmpty(sData)) { return "null"; }

                string newString = sData.ToString().Replace("'", "");
                // The source literal is a backslash followed by a double quote; each such pair is
                // reduced to the double quote alone.
                newString = newString.ToString().Replace("\\\"", "\"");
                newString = newString.ToString().Replace(";", "");
                // new char[1] is an array that holds the null character, so this strips trailing
                // '\0' characters.
                newString = newString.ToString().TrimEnd(new char[1]);
                return String.Format("'{0}'", newString);
            }
            catch (Exception ex)
            {
                throw new Exception(String.Format("db.parseChars(): {0}", ex.Message));
            }
        }
        /// <summary>
        /// Builds the comparison that follows a column name in a WHERE clause. Empty input gives "
        /// Is Null ", because "= null" would never match. Otherwise apostrophes are doubled, which
        /// escapes them rather than deleting them as parseChars does. Example: O'Brien gives "=
        /// 'O''Brien'".
        /// </summary>
        public static String checkNullsSQL(String sData)
        {
            try
            {
                if (String.IsNullOrEmpty(sData)) { return " Is Null "; }
                String CleanString = sData.ToString().Replace("'", "''");
                return String.Format("= '{0}'", CleanString);
            }
            catch (Exception ex)
            {
                throw new Exception(String.Format("db.checkNullsSQL(): {0}", ex.Message));
            }
        }
        /// <summary>
        /// Cuts the text to iLength characters before cleaning it, so the quoted result can be
        /// shorter than iLength once apostrophes or semicolons are removed, and it gains two quote
        /// characters. Example: "ABCDEF" with 4 gives 'ABCD'. With non-empty text, a negative
        /// iLength makes Substring throw, and that error is rethrown with this method's prefix.
        /// </summary>
        public static String checkNullsCharsTrunc(String sData, Int32 iLength)
        {
            try
            {
                if (String.IsNullOrEmpty(sData)) { return "null"; }
                String tempString = sData.ToString();
                if (tempString.Length > iLength)
                {
                    tempString = tempString.Substring(0, iLength);
                }
                return checkNullsChars(tempString);
            }
            catch (Exception ex)
            {
                throw new Exception(String.Format("db.checkNullsCharsTrunc(): {0}", ex.Message));
            }
        }
        /// <summary>
        /// Quotes the text after removing every dollar sign, so "$1,200.50" becomes '1,200.50'.
        /// Empty input returns the unquoted null. Apostrophes are neither removed nor doubled here.
        /// </summary>
        public static String checkNulls(String sData)
        {
            try
            {
                if (String.IsNullOrEmpty(sData)) { return "null"; }
                String CleanString = sData.ToString().Replace("$", "");
                return String.Format("'{0}'", CleanString);
            }
            catch (Exception ex)
            {
                throw new Exception(String.Format("db.checkNulls(): {0}", ex.Message));
            }
        }
        /// <summary>
        /// Maps null to an empty string and returns any other value unchanged; the Format call
        /// copies the text as it is.
        /// </summary>
        public static String checkEmpty(String sData)
        {
            try
            {
                if (String.IsNullOrEmpty(sData)) { return ""; }
                return String.Format("{0}", sData);
            }
            catch (Exception ex)
            {
                throw new Exception(String.Format("db.checkNulls(): {0}", ex.Message));
            }
        }
        /// <summary>
        /// Null, empty and the exact string ", , " all return an empty string; anything else gets a
        /// trailing carriage return and line feed. Blank entries therefore add no line when results
        /// are concatenated.
        /// </summary>
        public static String checkEmptyAddLineFeed(String sData)
        {
            try
            {
                if (String.IsNullOrEmpty(sData) || sData.Equals(", , ")) { return ""; }
                return String.Format("{0}\r\n", sData);
            }
            catch (Exception ex)
            {
                throw new Exception(String.Format("db.checkEmptyAddLineFeed(): {0}", ex.Message));
            }
        }
        /// <summary>
        /// Like checkNulls, but empty input becomes the unquoted number 0 instead of null, so the
        /// column receives zero. Non-empty values are still quoted, for example "$15" gives '15'.
        /// </summary>
        public static String checkNullsZero(String sData)
        {
            try
            {
                if (String.IsNullOrEmpty(sData)) { return "0"; }
                String CleanString = sData.ToString().Replace("$", "");
                return String.Format("'{0}'", CleanString);
            }
            catch (Exception ex)
            {
                throw new Exception(String.Format("db.checkNulls(): {0}", ex.Message));
            }
        }
        /// <summary>
        /// Produces the same literal as parseChars, with an inner catch. An ArgumentException
        /// raised during cleaning is swallowed, and whatever stage newString had reached is quoted;
        /// if the first step failed, that gives ''. Any other exception gets the prefixed rethrow.
        /// </summary>
        public static String checkNullsChars(String sData)
        {
            try
            {
                if (String.IsNullOrEmpty(sData)) { return "null"; }
                String newString = null;
                try
                {
                    newString = sData.ToString().Replace("'", "");
                    newString = newString.ToString().Replace("\\\"", "\"");
                    newString = newString.ToString().Replace(";", "");
                    newString = newString.ToString().TrimEnd(new char[1]);
                }
                catch (ArgumentException) { }
                return String.Format("'{0}'", newString);
            }
            catch (Exception ex)
            {
                throw new Exception(String.Format("db.checkNullsChars(): {0}", ex.Message));
            }
        }

        /// <summary>
        /// dblTime is a fraction of a day. It is split into whole hours and minutes and laid onto
        /// the date part of dtmDate, which discards the time dtmDate already had. Example: 0.3 is
        /// 7.2 hours, so 7 whole hours plus 0.2 × 60 = 12 minutes, giving 07:12 on that date.
        /// </summary>
        public static DateTime addTimeToDate(Double dblTime, DateTime dtmDate)
        {
            TimeSpan myTimeSpan = TimeSpan.Zero;
            // Truncation toward zero gives the whole hours, so a negative time gives negative
            // hours and minutes.
            Double temp = Math.Truncate(dblTime * 24);
            // Minutes round half away from zero, which also absorbs floating-point error such as
            // 11.9999 becoming 12. A value that rounds to 60 minutes is accepted by TimeSpan and
            // carries into the next hour.
            Double temp2 = Math.Round((((dblTime * 24) - temp) * 60), MidpointRounding.AwayFromZero);

            myTimeSpan = new TimeSpan(Convert.ToInt32(temp), Convert.ToInt32(temp2), 0);

            TimeSpan minusTime = new TimeSpan(Convert.ToInt32(temp), Convert.ToInt32(temp2), 0);
            // Values of one day or more move the result onto a later date, because hours beyond 24
            // become days in the TimeSpan.
            dtmDate = dtmDate.Date + minusTime;
            return dtmDate;
        }
        /// <summary>
        /// Rounds up to the next multiple of one half: 2.0 stays 2.0, 2.1 and 2.5 become 2.5, and
        /// 2.6 becomes 3.0. For negative input the fraction is negative, so any nonzero fraction
        /// takes the 0.5 branch: -2.3 and -2.6 both become -1.5.
        /// </summary>
        public static Double RoundNearestHalf(Double dx)
        {
            double wx = Math.Truncate(dx);
            double xx = dx - wx;
            // This is an exact comparison with zero, so only whole numbers skip the rounding.
            if (xx == 0)
                xx = 0;
            else if (xx <= 0.5)
                xx = 0.5;
            else
                xx = 1;
            return (wx + xx);
        }
        /// <summary>
        /// Does the same fraction-of-day split as addTimeToDate, but returns a duration instead of
        /// a time on a date. Example: 1.25 is 30 hours, which gives a TimeSpan of 1 day 6 hours.
        /// </summary>
        public static TimeSpan getTimeSpan(Double dblTime)
        {
            TimeSpan myTimeSpan = TimeSpan.Zero;
            Double temp = Math.Truncate(dblTime * 24);
            Double temp2 = Math.Round((((dblTime * 24) - temp) * 60), MidpointRounding.AwayFromZero);

            myTimeSpan = new TimeSpan(Convert.ToInt32(temp), Convert.ToInt32(temp2), 0);

            return myTimeSpan;
        }

        // used for CR compatability of Db
        public static String ConvertYesNo(bool bValue)
        {
            if (bValue == true)
            {
                return "Yes";
            }
            else
            {
                return "No";
            }
        }


        /// <summary>
        /// Each get...FieldList method below only assigns a fixed column list to its property and
        /// runs no SQL, so they can be called in any order. This list names tblCustomers_1,
        /// tblRefundTerms, Salesman, tblCurrency, tblRequester and tblWarehouses, so the query it
        /// goes into must join those tables under exactly those names. The two CustomerID columns
        /// are aliased sBillToID and sShipToID so readers can tell them apart.
        /// </summary>
        public static void getCreditMemo_FieldList()
        {
            // The Requester column is built in SQL by joining first and last name with a space,
            // using the + string operator. Unlike most lists here, this one has no trailing space,
            // so the caller must supply the gap before FROM.
            tblCreditMemo_FieldList = "tblCreditMemo.strCreditNumber, tblCreditMemo.strType, tblCustomers_1.CustomerID as sBillToID, tblCustomers.CustomerID AS sShipToID, tblCreditMemo.dtmDate, tblCreditMemo.strCustomerPO, tblRefundTerms.sName, Salesman.Salesman, tblCreditMemo.strShippedVia, tblCreditMemo.memComments, tblCreditMemo.ysnPrinted, tblCreditMemo.ysnExported, tblCreditMemo.dblSubTotal, tblCreditMemo.dblTax, tblCreditMemo.dblDiscount, tblCreditMemo.lngID, tblCreditMemo.sLastModifiedUser, tblCreditMemo.dtmLastModified, tblCreditMemo.dblExchangeRate, tblCreditMemo.lngCurrencyID, tblCreditMemo.lngRequesterID, tblCurrency.sSymbol, tblCreditMemo.strInvoiceNumber, tblRequester.FirstName + ' ' + tblRequester.LastName as Requester, tblCreditMemo.ysnApproved, tblCreditMemo.lngWarehouseID, tblWarehouses.WarehouseName";
        }
        public static void getInvoice_FieldList()
        {
            // The list is built in pieces that end with ", " so each continuation joins cleanly.
            // The whole list ends with a space so a FROM clause can follow directly. Its last
            // column comes from tblCurrency, which the query must join.
            tblInvoice_FieldList = "tblInvoice.strInvoiceNumber, tblInvoice.strType, tblInvoice.strBillTo, tblInvoice.strShipTo, tblInvoice.dtmDate, tblInvoice.strCustomerPO, tblInvoice.strOrderSource, tblInvoice.strPaymentTerms, tblInvoice.strSalesman, ";
            tblInvoice_FieldList += "tblInvoice.strShippedVia, tblInvoice.memComments, tblInvoice.ysnPrinted, tblInvoice.strStatus, tblInvoice.strSalesOrderNumber, tblInvoice.lngSECID, tblInvoice.lngSEID, tblInvoice.ysnExported, tblInvoice.ysnTaxOnTax, tblInvoice.ysnTaxByLineItem, tblInvoice.dblSubTotal, ";
            tblInvoice_FieldList += "tblInvoice.dblOC, tblInvoice.dblTax, tblInvoice.dblDiscount, tblInvoice.lngRecordStatus, tblInvoice.dblExpense, tblInvoice.lngConsolidateID, tblInvoice.intProjectInvoiceType, tblInvoice.ysnPaidInFull, tblInvoice.ysnArchived, tblInvoice.ysnShipToTax, ";
            tblInvoice_FieldList += "tblInvoice.lngID, tblInvoice.ysnSECompanyOwned, tblInvoice.sLastModifiedUser, tblInvoice.dtmLastModified, tblInvoice.sVoidUser, tblInvoice.iVoidMethod, tblInvoice.dblExchangeRate, tblInvoice.lngCurrencyID, tblInvoice.lngRequesterID, tblInvoice.lngTransactionTypeID, tblInvoice.sDeptReference, tblCurrency.sSymbol ";
        }
        public static void getSE_FieldList()
        {
            // Every column is qualified with tblServiceEquipment, so this list can sit in a query
            // that joins other tables with the same column names.
            tblSE_FieldList = "tblServiceEquipment.lngSEID, tblServiceEquipment.strSerialNumber,  tblServiceEquipment.strUnitID, tblServiceEquipment.strCustomerID, tblServiceEquipment.dtmMWEDate, tblServiceEquipment.strLocation, tblServiceEquipment.strModemNumber, tblServiceEquipment.dtmInstallDate, ";
            tblSE_FieldList += "tblServiceEquipment.dtmPurchaseDate, tblServiceEquipment.lngPMDays, tblServiceEquipment.dtmPMLastDate, tblServiceEquipment.dtmLastServiceDate, tblServiceEquipment.memNextCallComments, tblServiceEquipment.strSupplierID, tblServiceEquipment.ysnActive, tblServiceEquipment.ysnMetered, ";
            tblSE_FieldList += "tblServiceEquipment.strLabourRateID, tblServiceEquipment.strTravelRateID, tblServiceEquipment.intLabourIncludedFlag, tblServiceEquipment.intTravelIncludedFlag, tblServiceEquipment.intLabourSurchargeFlag, tblServiceEquipment.intTravelSurchargeFlag, ";
            tblSE_FieldList += "tblServiceEquipment.intPMFrequencyFlag, tblServiceEquipment.strPMPeriod, tblServiceEquipment.dtmPMStartDate, tblServiceEquipment.lngPMClicks, tblServiceEquipment.lngPMLastMeter, tblServiceEquipment.dblCost, tblServiceEquipment.dblLabourSurcharge, tblServiceEquipment.dblTravelSurcharge, tblServiceEquipment.lngMCMNID, ";
            tblSE_FieldList += "tblServiceEquipment.dblMileagePrice, tblServiceEquipment.ysnPMFixedSchedule, tblServiceEquipment.ysnChild, tblServiceEquipment.strIPAddress, tblServiceEquipment.strSEEmail, tblServiceEquipment.lngRequesterID, tblServiceEquipment.ysnSECompanyOwned, tblServiceEquipment.strDescription, tblServiceEquipment.strPONumber, tblServiceEquipment.sUOM, tblServiceEquipment.sClass, tblServiceEquipment.dblIncrement, tblServiceEquipment.dblCapacity, tblServiceEquipment.dblUncertainty, tblServiceEquipment.dblServiceCharge ";
        }
        public static void getSEC_FieldList()
        {
            // Every column is qualified with tblServiceEquipmentContract; the final piece ends
            // with a space, ready for FROM.
            tblSEC_FieldList = "tblServiceEquipmentContract.lngSECID, tblServiceEquipmentContract.lngSEID, tblServiceEquipmentContract.strCustomerID, tblServiceEquipmentContract.strContractID, tblServiceEquipmentContract.strDescription, tblServiceEquipmentContract.dtmStartDate, tblServiceEquipmentContract.dtmEndDate, tblServiceEquipmentContract.strContractTerm, tblServiceEquipmentContract.strBillingIntervalPeriod, ";
            tblSEC_FieldList += "tblServiceEquipmentContract.strBillingIntervalMeter, tblServiceEquipmentContract.intLabourIncludedFlag, tblServiceEquipmentContract.intLabourSurchargeFlag, tblServiceEquipmentContract.strLabourRateID, tblServiceEquipmentContract.intTravelIncludedFlag, tblServiceEquipmentContract.intTravelSurchargeFlag,  ";
            tblSEC_FieldList += "tblServiceEquipmentContract.strTravelRateID, tblServiceEquipmentContract.lngDefaultPriority, tblServiceEquipmentContract.memServiceContractText, tblServiceEquipmentContract.ysnUseEstimate, tblServiceEquipmentContract.ysnActive, tblServiceEquipmentContract.ysnMetered, tblServiceEquipmentContract.ysnBilled, tblServiceEquipmentContract.ysnZoneCharge, ";
            tblSEC_FieldList += "tblServiceEquipmentContract.dblLabourHoursRemaining, tblServiceEquipmentContract.dblTravelHoursRemaining, tblServiceEquipmentContract.ysnCancelled, tblServiceEquipmentContract.intInterestCompoundPeriodFlag, tblServiceEquipmentContract.dblInterestRate, tblServiceEquipmentContract.dblBuyOutRate, ";
            tblSEC_FieldList += "tblServiceEquipmentContract.ysnLease, tblServiceEquipmentContract.ysnPeriodBillingInArrears, tblServiceEquipmentContract.strCustomerPO, tblServiceEquipmentContract.strProviderID, tblServiceEquipmentContract.dblLabourSurcharge, tblServiceEquipmentContract.dblTravelSurcharge, tblServiceEquipmentContract.dblBaseCharge, tblServiceEquipmentContract.dblZoneCharge, ";
            tblSEC_FieldList += "tblServiceEquipmentContract.dblAccessoryCharge, tblServiceEquipmentContract.dblTotalContractValue, tblServiceEquipmentContract.dblABTD, tblServiceEquipmentContract.dblContractValue, tblServiceEquipmentContract.dblLabourHoursIncluded, tblServiceEquipmentContract.dblTravelHoursIncluded, tblServiceEquipmentContract.strBillToID_PB, ";
            tblSEC_FieldList += "tblServiceEquipmentContract.ysnManualZone, tblServiceEquipmentContract.ysnCopyBlock, tblServiceEquipmentContract.strEmailStatus, tblServiceEquipmentContract.ysnEmailAuto, tblServiceEquipmentContract.dblRenewalBaseCharge, tblServiceEquipmentContract.ysnArchived, tblServiceEquipmentContract.ysnIgnoreYieldAlerts, tblServiceEquipmentContract.dblBaseRenewalRate, ";
            tblSEC_FieldList += "tblServiceEquipmentContract.dblAdditionalRenewalRate, tblServiceEquipmentContract.dblMeterRenewalRate, tblServiceEquipmentContract.dblExchangeRate, tblServiceEquipmentContract.lngCurrencyID, tblServiceEquipmentContract.dblOneTimeCharge, tblServiceEquipmentContract.ysnOneTimeBilled, tblServiceEquipmentContract.dtmDateAdded, ";
            tblSEC_FieldList += "tblServiceEquipmentContract.intIncreaseType, tblServiceEquipmentContract.intRenewalType, tblServiceEquipmentContract.sIncreaseInterval, tblServiceEquipmentContract.ysnAutoIncrease, tblServiceEquipmentContract.dtmLastIncreasedDate, tblServiceEquipmentContract.dtmNextIncreaseDate, tblServiceEquipmentContract.dblAutoIncrease, ";
            tblSEC_FieldList += "tblServiceEquipmentContract.dblRenewalIncrease, tblServiceEquipmentContract.dblBaseIncreaseRate, tblServiceEquipmentContract.dblAdditionalIncreaseRate, tblServiceEquipmentContract.dblMeterIncreaseRate ";
        }
        public static void getTask_FieldList()
        {
            // Every column is qualified with tblServiceTask, and each piece ends with a comma and
            // a space so the next one joins cleanly.
            tblTask_FieldList = "tblServiceTask.lngServiceTaskID, tblServiceTask.strServiceTaskNumber, tblServiceTask.lngServiceRequestID, tblServiceTask.lngSEID, tblServiceTask.lngSECID, tblServiceTask.lngServiceTaskTypeID, tblServiceTask.lngPriorityID, tblServiceTask.dtmServiceTaskCreatedDate, ";
            tblTask_FieldList += "tblServiceTask.dblServiceTaskCreatedTime, tblServiceTask.dtmServiceTaskStartDate, tblServiceTask.dblServiceTaskStartTime, tblServiceTask.dtmServiceTaskEndDate, tblServiceTask.dblServiceTaskEndTime, tblServiceTask.dtmServiceTaskScheduledDate,  ";
            tblTask_FieldList += "tblServiceTask.dblServiceTaskScheduledTime, tblServiceTask.memDescription, tblServiceTask.dblServiceTaskETTR, tblServiceTask.ysnOpen, tblServiceTask.ysnRescheduled, tblServiceTask.lngRescheduleTypeID, tblServiceTask.memRescheduleNotes,  ";
            tblTask_FieldList += "tblServiceTask.lngRescheduledTaskID, tblServiceTask.ysnBilled, tblServiceTask.ysnCallBack, tblServiceTask.lngCallBackTaskID, tblServiceTask.ysnProblemAlert, tblServiceTask.ysnInHouse, tblServiceTask.intTaxGroupTypeID, tblServiceTask.strLabourRateID, ";
            tblTask_FieldList += "tblServiceTask.strTravelRateID, tblServiceTask.dblLabourSurcharge, tblServiceTask.dblTravelSurcharge, tblServiceTask.memInvoiceComments, tblServiceTask.ysnPMDue, tblServiceTask.ysnPMPerformed, tblServiceTask.ysnFlagTask, ";
            tblTask_FieldList += "tblServiceTask.memFlagTaskComments, tblServiceTask.strInvoiceNumber, tblServiceTask.dtmInvoiceDate, tblServiceTask.memWorkPerformed, tblServiceTask.lngResolutionCodeID, tblServiceTask.memNextTaskComments, ";
            tblTask_FieldList += "tblServiceTask.memLastTaskComments, tblServiceTask.dblBilledLabour, tblServiceTask.dblBilledTravel, tblServiceTask.dblBilledParts, tblServiceTask.dblPartsCost, tblServiceTask.intLabourIncludedFlag, tblServiceTask.intTravelIncludedFlag, ";
            tblTask_FieldList += "tblServiceTask.strCustomerPONumber, tblServiceTask.dblExpenseAmount, tblServiceTask.dblExpenseCost, tblServiceTask.lngKitID, tblServiceTask.lngReferenceID, tblServiceTask.memReference, tblServiceTask.sCreatedUser, tblServiceTask.ysnEstimate, ";
            tblTask_FieldList += "tblServiceTask.lngPaymentTypeID, tblServiceTask.sPaymentReference, tblServiceTask.dblDiscountParts, tblServiceTask.dblDiscountLabour, tblServiceTask.sDiscountPartsDesc, tblServiceTask.sDiscountLabourDesc, tblServiceTask.dblExchangeRate, tblServiceTask.lngCurrencyID, tblServiceTask.lngServiceStatusID, tblServiceTask.dblPendingMins ";
        }
        public static void getServiceRequest_FieldList()
        {
            // Every column is qualified with tblServiceRequest; the list ends with a space.
            tblServiceRequest_FieldList = "tblServiceRequest.lngServiceRequestID, tblServiceRequest.strShipTo, tblServiceRequest.strBillTo, tblServiceRequest.lngRequesterID, tblServiceRequest.lngServiceRequestTypeID, tblServiceRequest.dtmServiceRequestStartDate, ";
            tblServiceRequest_FieldList += "tblServiceRequest.dblServiceRequestStartTime, tblServiceRequest.dtmServiceRequestEndDate, tblServiceRequest.dblServiceRequestEndTime, tblServiceRequest.memDescription, tblServiceRequest.memNextRequestComments, ";
            tblServiceRequest_FieldList += "tblServiceRequest.memLastRequestComments, tblServiceRequest.ysnFollowUpRequired, tblServiceRequest.ysnFollowUpCompleted, tblServiceRequest.ysnOpen, tblServiceRequest.memNotes, tblServiceRequest.strSalesOrderNumber, tblServiceRequest.sOfflineReference, tblServiceRequest.strServiceRequestID ";
        }
        public static void getServiceTaskTech_FieldList()
        {
            // Every column is qualified with tblServiceTaskTech; the list ends with a space.
            tblServiceTaskTech_FieldList = "tblServiceTaskTech.lngServiceTaskTechID, tblServiceTaskTech.lngServiceTaskID, tblServiceTaskTech.strProviderID, tblServiceTaskTech.dtmAssignedDate, tblServiceTaskTech.dblAssignedTime, tblServiceTaskTech.dtmLabourStartDate, tblServiceTaskTech.dblLabourStartTime, ";
            tblServiceTaskTech_FieldList += "tblServiceTaskTech.dtmTravelStartDate, tblServiceTaskTech.dblTravelStartTime, tblServiceTaskTech.dtmLabourEndDate, tblServiceTaskTech.dblLabourEndTime, tblServiceTaskTech.dtmTravelEndDate, tblServiceTaskTech.dblTravelEndTime, tblServiceTaskTech.dblBilledLabourHours,  ";
            tblServiceTaskTech_FieldList += "tblServiceTaskTech.dblBilledTravelHours, tblServiceTaskTech.dblOverTimeTravelHours, tblServiceTaskTech.dblOverTimeLabourHours, tblServiceTaskTech.intMileage, tblServiceTaskTech.ysnCalculateMileage, tblServiceTaskTech.ysnWebClosed ";
        }
        public static void getServiceTaskTechTime_FieldList()
        {
            // These column names are unqualified, so a query that uses them must not join another
            // table with the same column names.
            tblServiceTaskTechTime_FieldList = "lngKeyID, lngServiceTaskTechID, dtmStartDate, dblStartTime, dtmEndDate, dblEndTime, dblOverTimeHours ";
        }
        public static void getProvider_FieldList()
        {
            // Most names are unqualified, and one is qualified by tblProviders, which must
            // therefore be a table or alias in the FROM clause.
            tblProvider_FieldList = "ProviderID, ProviderName, ProviderPhone, ProviderLogin, ProviderPassword, Active, tblProviders.strZoneID, strPagerPIN, ";
            tblProvider_FieldList += "lngLengthOfPage, strEmail, ysnWebAdmin, dblMileageCost, WarehouseID, sPIN, sPosition, dblBonus ";
        }
        public static void getPO_FieldList()
        {
            // Every column is qualified with tblPO, built in four pieces that end with a comma and
            // a space.
            tblPO_FieldList = "tblPO.strPONumber, tblPO.strSupplierID, tblPO.strWarehouseID, tblPO.dtmDate, tblPO.strOrderedBy, tblPO.strPaymentTerms, tblPO.strFOB, tblPO.strShippedVia, tblPO.dtmNoticeDate, ";
            tblPO_FieldList += "tblPO.strApprovedBy, tblPO.dtmApprovedDate, tblPO.strStatus, tblPO.ysnReceived, tblPO.ysnPrinted, tblPO.memComments, tblPO.strSupplierInvoiceNumber, tblPO.ysnInvoiced, ";
            tblPO_FieldList += "tblPO.dtmSupplierInvoiceDate, tblPO.strTempPONumber, tblPO.dtmDateReceived, tblPO.ysnTaxOnTax, tblPO.ysnTaxByLineItem, tblPO.dblSubTotal, tblPO.dblOC, tblPO.dblDiscount, ";
            tblPO_FieldList += "tblPO.dblTax, tblPO.ysnExported, tblPO.strCustomerID, tblPO.lngRequesterID, tblPO.sCustomerPOInfo ";
        }
        public static void getSuppliers_FieldList()
        {
            // Every column is qualified with tblSuppliers; the list ends with a space.
            tblSuppliers_FieldList = "tblSuppliers.SupplierID, tblSuppliers.SupplierName, tblSuppliers.TypeofSupplier, tblSuppliers.Address1, tblSuppliers.Address2, tblSuppliers.City, tblSuppliers.ZipCode, tblSuppliers.Country, tblSuppliers.Email, tblSuppliers.PaymentTerms, tblSuppliers.FedTaxID, ";
            tblSuppliers_FieldList += "tblSuppliers.Comments, tblSuppliers.txtCustomerNumber, tblSuppliers.lngTaxGroupID, tblSuppliers.ysnActive, tblSuppliers.Phone, tblSuppliers.Fax, tblSuppliers.OtherPhone, tblSuppliers.CreditLimit, tblSuppliers.strAttention, tblSuppliers.ysnExported,  ";
            tblSuppliers_FieldList += "tblSuppliers.State, tblSuppliers.lngCurrencyID ";
        }
        public static void getMCMN_FieldList()
        {
            // The first piece ends with a comma and no space, which SQL accepts before the next
            // column name.
            tblMCMN_FieldList = "tblMCMN.lngMCMNID, tblMCMN.strModelClass, tblMCMN.strModelNumber, tblMCMN.strDescription, tblMCMN.strManufacturer, tblMCMN.ysnMetered, tblMCMN.memComments, tblMCMN.intProblemAlertDays,";
            tblMCMN_FieldList += "tblMCMN.intCallBackDays, tblMCMN.intPMFrequencyFlag, tblMCMN.intPMDays, tblMCMN.lngPMClicks, tblMCMN.strPMPeriod, tblMCMN.curContractValue, tblMCMN.lngDefaultTaskPMTypeID, tblMCMN.lngDefaultRequestPMTypeID, tblMCMN.ysnPMFixedSchedule ";
        }
        public static void getReturnOrder_FieldList()
        {
            // Some separators have a space before the comma; SQL ignores it.
            tblReturnOrder_FieldList = "tblReturnOrder.lngID, tblReturnOrder.strReturnOrderNumber, tblReturnOrder.strType, tblReturnOrder.strBillTo, tblReturnOrder.strShipTo, tblReturnOrder.dtmDate, tblReturnOrder.strInvoiceNumberLink, tblReturnOrder.lngRequesterID, tblReturnOrder.lngReturnSEID, ";
            tblReturnOrder_FieldList += "tblReturnOrder.lngSECID, tblReturnOrder.lngReplaceSEID, tblReturnOrder.strRepItem, tblReturnOrder.strRepSN, tblReturnOrder.strReturnItem, tblReturnOrder.lngReturnReasonID, tblReturnOrder.strDescription, tblReturnOrder.dtmExpectedDate, tblReturnOrder.strReference1, ";
            tblReturnOrder_FieldList += "tblReturnOrder.strReference2 , tblReturnOrder.intActionID , tblReturnOrder.strCreatedBy , tblReturnOrder.strApprovedBy , tblReturnOrder.ysnReturned , tblReturnOrder.lngServiceTaskIDLink, ";
            tblReturnOrder_FieldList += "tblReturnOrder.strSalesOrderNumberLink , tblReturnOrder.dtmReturnedDate , tblReturnOrder.strReturnWarehouse , tblReturnOrder.lngOrderStatusID , tblReturnOrder.lngTransactionTypeID , tblReturnOrder.ysnSEAddedToSEC ";
        }
        public static void getReturnOrderMeters_FieldList()
        {
            // Every column is qualified with tblReturnOrderMeters; the list ends with a space.
            tblReturnOrderMeters_FieldList = "tblReturnOrderMeters.lngID, tblReturnOrderMeters.lngReturnOrderID, tblReturnOrderMeters.lngSEMID, tblReturnOrderMeters.lngSEID, tblReturnOrderMeters.lngReading, ";
            tblReturnOrderMeters_FieldList += "tblReturnOrderMeters.dtmReadingDate, tblReturnOrderMeters.ysnResetOnReturn ";
        }
        public static void getPBDetails_FieldList()
        {
            // Mixes columns of tblInvoicePeriodBillingDetails with columns of tblServiceEquipment,
            // tblMCMN and tblServiceEquipmentMeter, so the query must join all four under those
            // names.
            tblPBDetails_FieldList = "tblInvoicePeriodBillingDetails.lngSECID, tblInvoicePeriodBillingDetails.lngSEID, tblInvoicePeriodBillingDetails.dblPeriodCharge, tblServiceEquipment.strSerialNumber, tblServiceEquipment.strUnitID, tblInvoicePeriodBillingDetails.sSEIPAddress, tblInvoicePeriodBillingDetails.sSELocation, ";
            tblPBDetails_FieldList += "tblInvoicePeriodBillingDetails.sSECustomerID, tblMCMN.strModelClass, tblMCMN.strModelNumber, tblInvoicePeriodBillingDetails.dblPartsTaxable, tblInvoicePeriodBillingDetails.dblLabourTaxable, tblInvoicePeriodBillingDetails.dblTravelTaxable, tblInvoicePeriodBillingDetails.dblNonTaxable, ";
            tblPBDetails_FieldList += "tblServiceEquipmentMeter.strMeterName, tblInvoicePeriodBillingDetails.dblMeterCharge, tblInvoicePeriodBillingDetails.lngLastBilledReading, tblInvoicePeriodBillingDetails.dtmLastBilledReadingDate, tblInvoicePeriodBillingDetails.lngCurrentReading, tblInvoicePeriodBillingDetails.dtmCurrentReadingDate, ";
            tblPBDetails_FieldList += "tblInvoicePeriodBillingDetails.lngUnusedClicks, tblInvoicePeriodBillingDetails.lngClicksToBill, tblInvoicePeriodBillingDetails.lngSECStartReading, tblInvoicePeriodBillingDetails.lngClicksIncluded, tblInvoicePeriodBillingDetails.intClicksIncludedType, tblInvoicePeriodBillingDetails.dblCostPerClick, ";
            tblPBDetails_FieldList += "tblInvoicePeriodBillingDetails.lngLineNumber,tblInvoicePeriodBillingDetails.dblTax, tblInvoicePeriodBillingDetails.sConMeterName, tblInvoicePeriodBillingDetails.strLevelName, tblInvoicePeriodBillingDetails.sCostCenter, tblInvoicePeriodBillingDetails.sCustPO, tblInvoicePeriodBillingDetails.sHostname, tblInvoicePeriodBillingDetails.ysnRO, tblServiceEquipment.strModemNumber, tblInvoicePeriodBillingDetails.dblAccumulatedBase, tblInvoicePeriodBillingDetails.lngSEMID ";
        }
        public static void getInventory_FieldList()
        {
            // Every column is qualified with tblInventory; the list ends with a space.
            tblInventory_FieldList = "tblInventory.ItemNumber, tblInventory.CategoryID, tblInventory.SupplierID, tblInventory.SupplierPartNumber, tblInventory.UnitofMeasure, tblInventory.memComments, tblInventory.dblQIS, ";
            tblInventory_FieldList += "tblInventory.lngTaxCategoryID, tblInventory.lngInventoryID, tblInventory.Retail, tblInventory.Cost, tblInventory.dblLastCost, tblInventory.lngMCMNID, tblInventory.ysnExported, tblInventory.Serialized, tblInventory.ysnShowInCP, tblInventory.ysnRepairable, tblInventory.ysnCategoryPrefix, tblInventory.dblContractYield, tblInventory.Description ";
        }
        public static void getInventoryStockProf_FieldList()
        {
            // Every column is qualified with tblInventoryStockProf; the list ends with a space.
            tblInventoryStockProf_FieldList = "tblInventoryStockProf.KeyID, tblInventoryStockProf.ItemNumber, tblInventoryStockProf.WarehouseID, tblInventoryStockProf.LastInventoryDate, tblInventoryStockProf.strBinLocation, tblInventoryStockProf.ReorderPoint, tblInventoryStockProf.ReorderQuantity, tblInventoryStockProf.QuantityInStock ";
        }
        public static void getInventorySerialized_FieldList()
        {
            // Every column is qualified with tblInventorySerialized; the list ends with a space.
            tblInventorySerialized_FieldList = "tblInventorySerialized.KeyID, tblInventorySerialized.ItemNumber, tblInventorySerialized.WarehouseID, tblInventorySerialized.SerialNumber, tblInventorySerialized.DateReceived, tblInventorySerialized.SupplierID, tblInventorySerialized.ManufacturerWarrantyEndDate, tblInventorySerialized.Status, ";
            tblInventorySerialized_FieldList += "tblInventorySerialized.StatusDescription, tblInventorySerialized.StatusDate, tblInventorySerialized.Cost, tblInventorySerialized.Retail, tblInventorySerialized.Customer, tblInventorySerialized.Contact, tblInventorySerialized.StatusStartDate, tblInventorySerialized.StatusEndDate, tblInventorySerialized.RMAInternal, tblInventorySerialized.RMAManufacturer, ";
            tblInventorySerialized_FieldList += "tblInventorySerialized.ExpectedReturnDate, tblInventorySerialized.SubStatus, tblInventorySerialized.Representative, tblInventorySerialized.strUnitID, tblInventorySerialized.strLocation ";
        }
        public static void getWarehouses_FieldList()
        {
            // Zip/Postal Code is bracketed because its slash and space are not allowed in a bare
            // identifier.
            tblWarehouses_FieldList = "tblWarehouses.WarehouseID, tblWarehouses.WarehouseName, tblWarehouses.Address1, tblWarehouses.Address2, tblWarehouses.City, tblWarehouses.[Zip/Postal Code], tblWarehouses.Country, tblWarehouses.Email, tblWarehouses.ProviderID, tblWarehouses.Comments, tblWarehouses.Phone, tblWarehouses.Fax, tblWarehouses.OtherPhone, tblWarehouses.strAttention, tblWarehouses.State, tblWarehouses.strReference ";
        }
        public static void getCustomers_FieldList()
        {
            // Every column is qualified with tblCustomers; the pieces join with a comma and a
            // space, and the list ends with a space.
            tblCustomers_FieldList = "tblCustomers.CustomerID, tblCustomers.CompanyName, tblCustomers.TypeofCustomer, tblCustomers.Address1, tblCustomers.Address2, tblCustomers.City, tblCustomers.ZipCode, tblCustomers.Country, tblCustomers.strRegionID, ";
            tblCustomers_FieldList += "tblCustomers.EMail, tblCustomers.TaxGroupID, tblCustomers.DiscountPercent, tblCustomers.Active, tblCustomers.QtyPricing, tblCustomers.PriceID, tblCustomers.Comments, tblCustomers.ysnCreditHold, tblCustomers.strHeldBy, tblCustomers.dtmHeldDate, tblCustomers.strDefaultPaymentTerm, tblCustomers.lngCustomerID, tblCustomers.Phone, tblCustomers.Fax, tblCustomers.OtherPhone, tblCustomers.ysnModified, ";
            tblCustomers_FieldList += "tblCustomers.CreditLimit, tblCustomers.ysnSometimesBillto, tblCustomers.strAttention, tblCustomers.intLabourSurchargeFlag, tblCustomers.intTravelSurchargeFlag, tblCustomers.dblLabourSurcharge, tblCustomers.dblTravelSurcharge, tblCustomers.strPhoneNumber, tblCustomers.strFaxNumber, tblCustomers.ysnExported, tblCustomers.State, tblCustomers.strSalesperson, tblCustomers.sCustomerPassword, tblCustomers.ysnWebActive, ";
            tblCustomers_FieldList += "tblCustomers.lngPaymentTypeID, tblCustomers.intBillingMethod, tblCustomers.intLongDistance, tblCustomers.ysnProspect, tblCustomers.dtmStartDate, tblCustomers.strWebsite, tblCustomers.lngCurrencyID, tblCustomers.ysnVIP ";
        }
        public static void getCalriRioServiceField()
        {
            // Unlike the builders above, this stores a complete query for the value of the user
            // field labelled Job Number (BV), across the joined user-field and task tables. It
            // ends after the WHERE condition with a space, so callers can append further
            // conditions. The N prefix marks the label as a Unicode literal in SQL Server.
            serviceField_CalriRio = "SELECT tblServiceTaskUserFields.strValue FROM tblServiceUserFields INNER JOIN tblServiceTaskUserFields ON tblServiceUserFields.lngFieldID = tblServiceTaskUserFields.lngFieldID INNER JOIN tblServiceTask ON tblServiceTaskUserFields.lngTaskID = tblServiceTask.lngServiceTaskID WHERE(tblServiceUserFields.strLabel = N'Job Number (BV)') ";
        }
    }
}
