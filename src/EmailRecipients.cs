/*
 * Builds an XML index file of mail settings and recipients for one transaction by querying an OLE
 * DB database and appending each line through Program.WriteToFile to Program.sSharedFileName plus
 * ".index". The addRecipients entry points open one connection, write the XML declaration and root
 * element, then call private add* helpers in a fixed order: SMTP settings and message text, the
 * recipient blocks picked by bits of iListTypes, optional documents, the internal copy address,
 * the transaction detail, and the closing root tag. Most helpers reuse the caller's OleDbCommand
 * and read through db.getDataReader. Each add* helper wraps any failure in an exception prefixed
 * with its own name, which the entry point logs through Program.WriteError. getDocuments and
 * getCCAccount open their own connection and return a string instead of writing to the file.
 */
using System;
using System.Data.OleDb;

namespace ZenriLia
{
    /// <summary>
    /// Holds only static methods, so no state is kept between calls apart from what has already
    /// been appended to the index file.
    /// </summary>
    class EmailRecipients
    {
        /// <summary>
        /// Writes a complete index document for a transaction of type sType. Each set bit of
        /// iListTypes adds one recipient source: 1 bill-to customer, 2 bill-to requesters, 4
        /// ship-to customer, 8 ship-to requesters, 16 assigned technicians, 32 task requester, 64
        /// supplier, 128 warehouse, 256 salespeople, 512 users, 1024 supplier requesters. For
        /// example, iListTypes = 5 (1 | 4) adds only the bill-to and ship-to customer addresses.
        /// Sources are written in bit order, and one source can add several dtEmail blocks.
        /// </summary>
        public static void addRecipients(long iListTypes, String sType, String sTransactionNumber, String sBillTo, String sShipTo, String sSalesPerson, bool yAddDocuments)
        {
            // Set only for "TASK". It makes addCCAccount read the task-specific copy settings
            // instead of the general ones.
            Boolean yTask = false;
            // Area code passed to addDocuments. It stays 0 for any sType the switch below does not
            // list, such as "RO", even though addSMTP handles that type.
            Int32 iAreaID = 0;

            try
            {
                OleDbConnection dbConnection = new OleDbConnection(db.ConnectionString);
                dbConnection.Open();
                OleDbCommand dbCommand = new OleDbCommand();
                dbCommand.Connection = dbConnection;

                // The declaration and the opening root tag have to come before any helper output,
                // because every dtSMTP, dtEmail, dtDocument, dtCCAccount and dtTransaction element
                // the helpers write belongs inside this root.
                Program.WriteToFile("<?xml version=\"1.0\" standalone=\"yes\"?>", Program.sSharedFileName + ".index");
                Program.WriteToFile("<DataSetEmailIndex xmlns=\"http://tempuri.org/DataSetEmailIndex.xsd\">", Program.sSharedFileName + ".index");

                // Runs first, so the dtSMTP block with the subject and body comes before all
                // recipient blocks. sType chooses which subject and body columns it reads.
                addSMTP(dbCommand, sType, sTransactionNumber, sBillTo, sShipTo);

                if ((iListTypes & 1) == 1)
                    addCustomerMain(dbCommand, sBillTo, "BillTo");

                if ((iListTypes & 2) == 2)
                    addCustomerRequesters(dbCommand, sBillTo);

                if ((iListTypes & 4) == 4)
                    addCustomerMain(dbCommand, sShipTo, "ShipTo");

                if ((iListTypes & 8) == 8)
                    addCustomerRequesters(dbCommand, sShipTo);

                if ((iListTypes & 16) == 16)
                    addAssignedTechnicians(dbCommand, sTransactionNumber);

                if ((iListTypes & 32) == 32)
                    addTaskRequester(dbCommand, sTransactionNumber);

                if ((iListTypes & 64) == 64)
                    addSupplier(dbCommand, sBillTo);

                if ((iListTypes & 128) == 128)
                    addWarehouse(dbCommand, sTransactionNumber);

                // The customer whose assigned salesperson is also looked up is the ship-to
                // customer, or the bill-to customer when sShipTo is null or empty.
                if ((iListTypes & 256) == 256)
                    addSalesPeople(dbCommand, sSalesPerson, String.IsNullOrEmpty(sShipTo) ? sBillTo : sShipTo);

                if ((iListTypes & 512) == 512)
                    addMSUsers(dbCommand);

                if ((iListTypes & 1024) == 1024)
                    addSupplierRequesters(dbCommand, sBillTo);

                // Maps the transaction type to the document area code: TASK gives 4, INV and CS
                // give 6, SEC gives 3, SO gives 5. The comparison is exact and case-sensitive, so
                // "task" falls through and leaves 0.
                switch (sType)
                {
                    case "TASK":
                        yTask = true;
                        iAreaID = 4;
                        break;
                    case "INV":
                        iAreaID = 6;
                        break;
                    case "CS":
                        iAreaID = 6;
                        break;
                    case "SEC":
                        iAreaID = 3;
                        break;
                    case "SO":
                        iAreaID = 5;
                        break;
                }
                
                // Runs after the recipients, so any dtDocument blocks follow the dtEmail blocks in
                // the file.
                if (yAddDocuments)
                    addDocuments(dbCommand, sTransactionNumber, iAreaID);

                addCCAccount(dbCommand, yTask);

                // addTransactionDetail does not use dbCommand. For TASK it makes its own lookup
                // through db.getDataField2.
                addTransactionDetail(sTransactionNumber, sType);

                // The closing root tag is written only when every helper above has succeeded.
                // After an exception, control goes straight to the catch, the closing tag is not
                // written here, and the connection is not closed here either.
                Program.WriteToFile("</DataSetEmailIndex>", Program.sSharedFileName + ".index");

                dbConnection.Close();
                dbConnection.Dispose();
                dbCommand.Dispose();
            }
            catch (Exception e)
            {
                // Exceptions are logged and not rethrown, so the caller gets no signal that the
                // index is incomplete. Helper messages already carry their own method prefix, for
                // example "addRecipientsEmailRecipients.addSMTP(): ...".
                Program.WriteError(String.Format("addRecipients{0}\r\n", e.Message));
            }
        }

        /// <summary>
        /// Purchase-order version: the type is fixed to "PO", so addSMTP reads the PO subject and
        /// body and the transaction detail is tagged PO. The warehouse bit (128) looks up sDropShip
        /// as the warehouse ID instead of the transaction number. addDocuments is never called, and
        /// the copy settings always use the non-task columns.
        /// </summary>
        public static void addRecipients(long iListTypes, String sTransactionNumber, String sBillTo, String sShipTo, String sSalesPerson, bool yAddDocuments, String sDropShip)
        {
            try
            {
                OleDbConnection dbConnection = new OleDbConnection(db.ConnectionString);
                dbConnection.Open();
                OleDbCommand dbCommand = new OleDbCommand();
                dbCommand.Connection = dbConnection;

                Program.WriteToFile("<?xml version=\"1.0\" standalone=\"yes\"?>", Program.sSharedFileName + ".index");
                Program.WriteToFile("<DataSetEmailIndex xmlns=\"http://tempuri.org/DataSetEmailIndex.xsd\">", Program.sSharedFileName + ".index");

                addSMTP(dbCommand, "PO", sTransactionNumber, sBillTo, sShipTo);

                if ((iListTypes & 1) == 1)
                    addCustomerMain(dbCommand, sBillTo, "BillTo");

                if ((iListTypes & 2) == 2)
                    addCustomerRequesters(dbCommand, sBillTo);

                if ((iListTypes & 4) == 4)
                    addCustomerMain(dbCommand, sShipTo, "ShipTo");

                if ((iListTypes & 8) == 8)
                    addCustomerRequesters(dbCommand, sShipTo);

                if ((iListTypes & 16) == 16)
                    addAssignedTechnicians(dbCommand, sTransactionNumber);

                if ((iListTypes & 32) == 32)
                    addTaskRequester(dbCommand, sTransactionNumber);

                if ((iListTypes & 64) == 64)
                    addSupplier(dbCommand, sBillTo);

                // Here the warehouse ID comes from sDropShip, not from sTransactionNumber as in
                // the other two entry points.
                if ((iListTypes & 128) == 128)
                    addWarehouse(dbCommand, sDropShip);

                if ((iListTypes & 256) == 256)
                    addSalesPeople(dbCommand, sSalesPerson, String.IsNullOrEmpty(sShipTo) ? sBillTo : sShipTo);

                if ((iListTypes & 512) == 512)
                    addMSUsers(dbCommand);

                if ((iListTypes & 1024) == 1024)
                    addSupplierRequesters(dbCommand, sBillTo);

                // false selects intInternalSendingType and sInternalEmail, whatever bits are set
                // in iListTypes.
                addCCAccount(dbCommand, false);

                addTransactionDetail(sTransactionNumber, "PO");

                Program.WriteToFile("</DataSetEmailIndex>", Program.sSharedFileName + ".index");

                dbConnection.Close();
                dbConnection.Dispose();
                dbCommand.Dispose();
            }
            catch (Exception e)
            {
                Program.WriteError(String.Format("addRecipients{0}\r\n", e.Message));
            }
        }

        /// <summary>
        /// Writes the same sections as addRecipients, but does not write the XML declaration, the
        /// opening root tag or the closing root tag. Only the inner elements are appended to the
        /// index file. The subject and body are always the INV ones, documents use area 6, and the
        /// transaction detail is tagged "CON".
        /// </summary>
        public static void addRecipientsMultiple(long iListTypes, String sTransactionNumber, String sBillTo, String sShipTo, String sSalesPerson, bool yAddDocuments)
        {
            Boolean yTask = false;

            try
            {
                OleDbConnection dbConnection = new OleDbConnection(db.ConnectionString);
                dbConnection.Open();
                OleDbCommand dbCommand = new OleDbCommand();
                dbCommand.Connection = dbConnection;

                // "INV" makes addSMTP run Utils.ParseKeywords on the subject and body with this
                // transaction number and these customers.
                addSMTP(dbCommand, "INV", sTransactionNumber, sBillTo, sShipTo);

                if ((iListTypes & 1) == 1)
                    addCustomerMain(dbCommand, sBillTo, "BillTo");

                if ((iListTypes & 2) == 2)
                    addCustomerRequesters(dbCommand, sBillTo);

                if ((iListTypes & 4) == 4)
                    addCustomerMain(dbCommand, sShipTo, "ShipTo");

                if ((iListTypes & 8) == 8)
                    addCustomerRequesters(dbCommand, sShipTo);

                // In this version the task copy settings are chosen by the technician bit (16),
                // not by a transaction type.
                if ((iListTypes & 16) == 16)
                {
                    addAssignedTechnicians(dbCommand, sTransactionNumber);
                    yTask = true;
                }

                if ((iListTypes & 32) == 32)
                    addTaskRequester(dbCommand, sTransactionNumber);

                if ((iListTypes & 64) == 64)
                    addSupplier(dbCommand, sBillTo);

                if ((iListTypes & 128) == 128)
                    addWarehouse(dbCommand, sTransactionNumber);

                if ((iListTypes & 256) == 256)
                    addSalesPeople(dbCommand, sSalesPerson, String.IsNullOrEmpty(sShipTo) ? sBillTo : sShipTo);

                if ((iListTypes & 512) == 512)
                    addMSUsers(dbCommand);

                if ((iListTypes & 1024) == 1024)
                    addSupplierRequesters(dbCommand, sBillTo);

                // The area is fixed at 6, the same code addRecipients uses for INV and CS.
                if (yAddDocuments)
                    addDocuments(dbCommand, sTransactionNumber, 6);

                addCCAccount(dbCommand, yTask);

                // "CON" is not "TASK", so sTransactionNumber is written as given, without the
                // task-number lookup.
                addTransactionDetail(sTransactionNumber, "CON");

                dbConnection.Close();
                dbConnection.Dispose();
                dbCommand.Dispose();
            }
            catch (Exception e)
            {
                Program.WriteError(String.Format("addRecipientsMultiple{0}\r\n", e.Message));
            }
        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL literal. For example,
        /// O'Neil becomes O''Neil. Null stays null, and String.Format then inserts it as an empty
        /// string, so the query compares against ''.
        /// </summary>
        private static String sqlText(String sValue)
        {
            return sValue == null ? null : sValue.Replace("'", "''");
        }

        /// <summary>
        /// Checks a value before it is placed unquoted in SQL. Input that Int64.TryParse accepts,
        /// such as "42" or " 42", comes back as "42". Anything else, including null, empty or
        /// "12A", becomes the literal NULL. Under SQL null comparison, a condition "= NULL" matches
        /// no rows.
        /// </summary>
        private static String sqlNumber(String sValue)
        {
            Int64 iValue;
            return Int64.TryParse(sValue, out iValue) ? iValue.ToString() : "NULL";
        }

        /// <summary>
        /// Appends one dtDocument block for each tblDocuments row with this transaction ID and
        /// area. Zero matching rows write nothing.
        /// </summary>
        private static void addDocuments(OleDbCommand dbCommand, String sTransactionNumber, Int32 iAreaID)
        {
            String strSQL = "";
            String sPath = "";

            try
            {
                // sTransactionID is compared as text, so the transaction number is quoted here.
                // The task queries elsewhere instead treat it as a number through sqlNumber.
                strSQL = String.Format("SELECT tblDocuments.sPath, tblDocuments.sNotes From tblDocuments WHERE (((tblDocuments.sTransactionID)='{0}') AND (iAreaID={1}))", sqlText(sTransactionNumber), iAreaID);

                OleDbDataReader drMS = db.getDataReader(dbCommand, strSQL);

                while (drMS.Read())
                {
                    // The path is the piece between the first and second '#'. For example,
                    // "Report#C:\docs\r.pdf#" gives "C:\docs\r.pdf". A value with no '#' leaves a
                    // single element, so words[1] throws and the whole run fails through the catch
                    // below.
                    string[] words = db.checkEmpty(drMS["sPath"].ToString()).Split('#');
                    sPath = words[1].ToString();

                    Program.WriteToFile("<dtDocument>", Program.sSharedFileName + ".index");
                    // The path is written as is, without encodeText, unlike the summary.
                    Program.WriteToFile(String.Format("<path>{0}</path>", sPath), Program.sSharedFileName + ".index");
                    // The notes become the document summary. Like the subject and body, they are
                    // written through encodeText.
                    Program.WriteToFile(String.Format("<summary>{0}</summary>", Program.encodeText(db.checkEmpty(drMS["sNotes"].ToString()))), Program.sSharedFileName + ".index");
                    Program.WriteToFile("</dtDocument>", Program.sSharedFileName + ".index");
                }

                drMS.Close();
            }
            catch (Exception E)
            {
                // This rethrow discards the original exception type and stack trace and keeps only
                // the message.
                throw new Exception(String.Format("EmailRecipients.addDocuments(): {0}", E.Message));
            }
        }

        /// <summary>
        /// Returns the document paths for a transaction and area as one string, each path followed
        /// by '|'. Two rows "a#x.pdf" and "b#y.doc" give "x.pdf|y.doc|", and no rows give "". It
        /// uses the same '#' split as addDocuments but writes nothing to the index file.
        /// </summary>
        public static string getDocuments(string sTransactionNumber, Int32 iAreaID)
        {
            String strSQL = "";
            String sPath = "";
            String sDocuments = "";

            // The connection is opened before the try, so a failure to connect reaches the caller
            // as an exception instead of the "" the catch returns.
            OleDbConnection dbConnection = new OleDbConnection(db.ConnectionString);
            dbConnection.Open();
            OleDbCommand dbCommand = new OleDbCommand();
            dbCommand.Connection = dbConnection;

            try
            {
                strSQL = String.Format("SELECT tblDocuments.sPath From tblDocuments WHERE (((tblDocuments.sTransactionID)='{0}') AND (iAreaID={1}))", sqlText(sTransactionNumber), iAreaID);

                OleDbDataReader drMS = db.getDataReader(dbCommand, strSQL);

                while (drMS.Read())
                {
                    string[] words = db.checkEmpty(drMS["sPath"].ToString()).Split('#');
                    sPath = words[1].ToString();
                    sDocuments += String.Format("{0}|", sPath);
                }

                drMS.Close();
                return sDocuments;
            }
            catch (Exception)
            {
                // Any failure inside the try, including a path without '#', returns "". The caller
                // cannot tell that from a transaction with no documents.
                return "";
            }
            finally
            {
                // The finally runs after both the return above and the catch, so the command and
                // connection are released on every path that got past Open.
                dbCommand.Dispose();
                dbConnection.Close();
                dbConnection.Dispose();
            }
        }

        /// <summary>
        /// Writes the dtSMTP block: the server settings from tblPreferencesPaging, plus a subject
        /// and body from tblPreferencesEmail chosen by sType. Only INV text goes through
        /// Utils.ParseKeywords. The other types use the stored text as is. Any other sType leaves
        /// both the subject and the body empty.
        /// </summary>
        private static void addSMTP(OleDbCommand dbCommand, String sType, String sTransactionNumber, String sBillTo, String sShipTo)
        {
            String strSQL = "";
            String sSubject = "";
            String sBody = "";

            try
            {
                // The two preference tables are listed in FROM with no join condition, so the
                // result is their cross product. Only its first row is used below.
                strSQL = "SELECT tblPreferencesPaging.SMTPHost, tblPreferencesPaging.SMTPPort, tblPreferencesPaging.SMTPTimeout, tblPreferencesPaging.SMTPAuthenticate, tblPreferencesPaging.SMTPSenderAddress, tblPreferencesPaging.SMTPSenderName, tblPreferencesPaging.ysnSSL, tblPreferencesPaging.SMTPUserName, tblPreferencesPaging.SMTPPassword, tblPreferencesEmail.strInvSubject, tblPreferencesEmail.strInvBody, ";
                strSQL += "tblPreferencesEmail.strPOSubject,tblPreferencesEmail.strPOBody,tblPreferencesEmail.strSCSubject,tblPreferencesEmail.strSCBody,tblPreferencesEmail.strSOSubject,tblPreferencesEmail.strSOBody,tblPreferencesEmail.strTaskSubject,tblPreferencesEmail.strTaskBody, tblPreferencesEmail.strROBody,tblPreferencesEmail.strROSubject,tblPreferencesEmail.strStatSubject,tblPreferencesEmail.strStatBody FROM tblPreferencesEmail, tblPreferencesPaging";

                OleDbDataReader drMS = db.getDataReader(dbCommand, strSQL);

                // Read moves to the first row. HasRows then decides whether there is anything to
                // write, so an empty result writes no dtSMTP block at all.
                drMS.Read();
                if (drMS.HasRows)
                {
                    if (sType == "INV")
                    {
                        sSubject = db.checkEmpty(Utils.ParseKeywords(sTransactionNumber, drMS["strInvSubject"].ToString(), sBillTo, sShipTo));
                        sBody = db.checkEmpty(Utils.ParseKeywords(sTransactionNumber, drMS["strInvBody"].ToString(), sBillTo, sShipTo));
                    }
                    else if (sType == "CS")
                    {
                        sSubject = db.checkEmpty(drMS["strStatSubject"].ToString());
                        sBody = db.checkEmpty(drMS["strStatBody"].ToString());
                    }
                    else if (sType == "PO")
                    {
                        sSubject = db.checkEmpty(drMS["strPOSubject"].ToString());
                        sBody = db.checkEmpty(drMS["strPOBody"].ToString());
                    }
                    else if (sType == "SEC")
                    {
                        sSubject = db.checkEmpty(drMS["strSCSubject"].ToString());
                        sBody = db.checkEmpty(drMS["strSCBody"].ToString());
                    }
                    else if (sType == "SO")
                    {
                        sSubject = db.checkEmpty(drMS["strSOSubject"].ToString());
                        sBody = db.checkEmpty(drMS["strSOBody"].ToString());
                    }
                    else if (sType == "TASK")
                    {
                        sSubject = db.checkEmpty(drMS["strTaskSubject"].ToString());
                        sBody = db.checkEmpty(drMS["strTaskBody"].ToString());
                    }
                    else if (sType == "RO")
                    {
                        sSubject = db.checkEmpty(drMS["strROSubject"].ToString());
                        sBody = db.checkEmpty(drMS["strROBody"].ToString());
                    }

                    // Host, port, timeout, SSL flag, authenticate flag and sender address are
                    // written without encodeText. The user name, password, subject, body and
                    // sender name go through it.
                    Program.WriteToFile("<dtSMTP>", Program.sSharedFileName + ".index");
                    Program.WriteToFile(String.Format("<smtphost>{0}</smtphost>", db.checkEmpty(drMS["SMTPHost"].ToString())), Program.sSharedFileName + ".index");
                    Program.WriteToFile(String.Format("<port>{0}</port>", db.checkEmpty(drMS["SMTPPort"].ToString())), Program.sSharedFileName + ".index");
                    Program.WriteToFile(String.Format("<timeout>{0}</timeout>", db.checkEmpty(drMS["SMTPTimeout"].ToString())), Program.sSharedFileName + ".index");
                    Program.WriteToFile(String.Format("<usessl>{0}</usessl>", db.checkEmpty(drMS["ysnSSL"].ToString())), Program.sSharedFileName + ".index");
                    Program.WriteToFile(String.Format("<authenticate>{0}</authenticate>", db.checkEmpty(drMS["SMTPAuthenticate"].ToString())), Program.sSharedFileName + ".index");
                    Program.WriteToFile(String.Format("<username>{0}</username>", Program.encodeText(db.checkEmpty(drMS["SMTPUserName"].ToString()))), Program.sSharedFileName + ".index");
                    Program.WriteToFile(String.Format("<password>{0}</password>", Program.encodeText(db.checkEmpty(drMS["SMTPPassword"].ToString()))), Program.sSharedFileName + ".index");
                    Program.WriteToFile(String.Format("<subject>{0}</subject>", Program.encodeText(sSubject)), Program.sSharedFileName + ".index");
                    Program.WriteToFile(String.Format("<body>{0}</body>", Program.encodeText(sBody)), Program.sSharedFileName + ".index");
                    Program.WriteToFile(String.Format("<sendername>{0}</sendername>", Program.encodeText(db.checkEmpty(drMS["SMTPSenderName"].ToString()))), Program.sSharedFileName + ".index");
                    Program.WriteToFile(String.Format("<senderaddress>{0}</senderaddress>", db.checkEmpty(drMS["SMTPSenderAddress"].ToString())), Program.sSharedFileName + ".index");
                    Program.WriteToFile("</dtSMTP>", Program.sSharedFileName + ".index");
                }

                drMS.Close();
            }
            catch (Exception e)
            {
                throw new Exception(String.Format("EmailRecipients.addSMTP(): {0}", e.Message));
            }
        }

        /// <summary>
        /// Writes one dtEmail block for the customer with this ID, if that customer has a non-null
        /// EMail. sType becomes the type element, and the callers pass "BillTo" or "ShipTo". A
        /// missing customer or a null email writes nothing.
        /// </summary>
        private static void addCustomerMain(OleDbCommand dbCommand, String sCustomerID, String sType)
        {
            String strSQL = "";

            try
            {
                strSQL = String.Format("SELECT tblCustomers.CompanyName, tblCustomers.EMail, tblCustomers.CustomerID FROM tblCustomers WHERE (((tblCustomers.EMail) Is Not Null) AND ((tblCustomers.CustomerID)='{0}'))", sqlText(sCustomerID));

                OleDbDataReader drMS = db.getDataReader(dbCommand, strSQL);

                // Only the first matching row is used, even if several customers share this ID.
                drMS.Read();
                if (drMS.HasRows)
                {
                    //pass the email recipient details to the index file
                    Program.WriteToFile("<dtEmail>", Program.sSharedFileName + ".index");
                    Program.WriteToFile(String.Format("<type>{0}</type>", sType), Program.sSharedFileName + ".index");
                    Program.WriteToFile(String.Format("<name>{0}</name>", Program.encodeText(db.checkEmpty(drMS["CompanyName"].ToString()))), Program.sSharedFileName + ".index");
                    Program.WriteToFile(String.Format("<email>{0}</email>", Program.encodeText(db.checkEmpty(drMS["EMail"].ToString()))), Program.sSharedFileName + ".index");
                    Program.WriteToFile("</dtEmail>", Program.sSharedFileName + ".index");
                }

                drMS.Close();
            }
            catch (Exception e)
            {
                // The prefix here reads addBillToMain, so logged messages from this method carry
                // that name rather than addCustomerMain.
                throw new Exception(String.Format("EmailRecipients.addBillToMain(): {0}", e.Message));
            }
        }

        /// <summary>
        /// Writes one dtEmail block for each active tblRequesterSuppliers row (ysnActive &lt;&gt;
        /// 0) with a non-null email for this supplier ID. addRecipients and the other entry points
        /// pass the bill-to ID here.
        /// </summary>
        private static void addSupplierRequesters(OleDbCommand dbCommand, String sSupplierID)
        {
            String strSQL = "";
            String sRequesterName = "";
            String sRequesterTitle = "";

            try
            {
                strSQL = "SELECT tblRequesterSuppliers.strRequesterEmail, tblRequesterSuppliers.strRequesterTitle, tblRequesterSuppliers.FirstName, tblRequesterSuppliers.MiddleInitial, tblRequesterSuppliers.LastName ";
                strSQL += String.Format("FROM tblRequesterSuppliers WHERE (((tblRequesterSuppliers.CustomerID)='{0}') AND ((tblRequesterSuppliers.ysnActive) <> 0) AND ((tblRequesterSuppliers.strRequesterEmail) Is Not Null))", sqlText(sSupplierID));

                OleDbDataReader drMS = db.getDataReader(dbCommand, strSQL);

                while (drMS.Read())
                {
                    // The middle initial is placed after the last name, not between the names. For
                    // example, First "Ann", Last "Lee", MiddleInitial "K" gives "Ann Lee K", and
                    // an empty initial gives "Ann Lee".
                    if (String.IsNullOrEmpty(drMS["MiddleInitial"].ToString()))
                        sRequesterName = String.Format("{0} {1}", db.checkEmpty(drMS["FirstName"].ToString()), db.checkEmpty(drMS["LastName"].ToString()));
                    else
                        sRequesterName = String.Format("{0} {1} {2}", db.checkEmpty(drMS["FirstName"].ToString()), db.checkEmpty(drMS["LastName"].ToString()), db.checkEmpty(drMS["MiddleInitial"].ToString()));

                    // A stored title becomes the type element, and an empty one falls back to
                    // "Supplier Requester". The title is not passed through db.checkEmpty, unlike
                    // the name fields.
                    if (!String.IsNullOrEmpty(drMS["strRequesterTitle"].ToString()))
                        sRequesterTitle = drMS["strRequesterTitle"].ToString();
                    else
                        sRequesterTitle = "Supplier Requester";

                    //pass the email recipient details to the index file
                    Program.WriteToFile("<dtEmail>", Program.sSharedFileName + ".index");
                    Program.WriteToFile(String.Format("<type>{0}</type>", Program.encodeText(sRequesterTitle)), Program.sSharedFileName + ".index");
                    Program.WriteToFile(String.Format("<name>{0}</name>", Program.encodeText(sRequesterName)), Program.sSharedFileName + ".index");
                    Program.WriteToFile(String.Format("<email>{0}</email>", Program.encodeText(db.checkEmpty(drMS["strRequesterEmail"].ToString()))), Program.sSharedFileName + ".index");
                    Program.WriteToFile("</dtEmail>", Program.sSharedFileName + ".index");
                }

                drMS.Close();
            }
            catch (Exception e)
            {
                throw new Exception(String.Format("EmailRecipients.addSupplierRequesters(): {0}", e.Message));
            }
        }

        /// <summary>
        /// Same steps as addSupplierRequesters, but it reads tblRequester for a customer ID and
        /// uses "Requester" as the default title. The middle initial is again placed after the last
        /// name.
        /// </summary>
        private static void addCustomerRequesters(OleDbCommand dbCommand, String sCustomerID)
        {
            String strSQL = "";
            String sRequesterName = "";
            String sRequesterTitle = "";

            try
            {
                strSQL = "SELECT tblRequester.strRequesterEmail, tblRequester.strRequesterTitle, tblRequester.FirstName, tblRequester.MiddleInitial, tblRequester.LastName ";
                strSQL += String.Format("FROM tblRequester WHERE (((tblRequester.CustomerID)='{0}') AND ((tblRequester.ysnActive) <> 0) AND ((tblRequester.strRequesterEmail) Is Not Null))", sqlText(sCustomerID));

                OleDbDataReader drMS = db.getDataReader(dbCommand, strSQL);

                while (drMS.Read())
                {
                    if (String.IsNullOrEmpty(drMS["MiddleInitial"].ToString()))
                        sRequesterName = String.Format("{0} {1}", db.checkEmpty(drMS["FirstName"].ToString()), db.checkEmpty(drMS["LastName"].ToString()));
                    else
                        sRequesterName = String.Format("{0} {1} {2}", db.checkEmpty(drMS["FirstName"].ToString()), db.checkEmpty(drMS["LastName"].ToString()), db.checkEmpty(drMS["MiddleInitial"].ToString()));

                    if (!String.IsNullOrEmpty(drMS["strRequesterTitle"].ToString()))
                        sRequesterTitle = drMS["strRequesterTitle"].ToString();
                    else
                        sRequesterTitle = "Requester";

                    //pass the email recipient details to the index file
                    Program.WriteToFile("<dtEmail>", Program.sSharedFileName + ".index");
                    Program.WriteToFile(String.Format("<type>{0}</type>", Program.encodeText(sRequesterTitle)), Program.sSharedFileName + ".index");
                    Program.WriteToFile(String.Format("<name>{0}</name>", Program.encodeText(sRequesterName)), Program.sSharedFileName + ".index");
                    Program.WriteToFile(String.Format("<email>{0}</email>", Program.encodeText(db.checkEmpty(drMS["strRequesterEmail"].ToString()))), Program.sSharedFileName + ".index");
                    Program.WriteToFile("</dtEmail>", Program.sSharedFileName + ".index");
                }

                drMS.Close();
            }
            catch (Exception e)
            {
                throw new Exception(String.Format("EmailRecipients.addCustomerRequesters(): {0}", e.Message));
            }
        }

        /// <summary>
        /// Writes a "Technician" dtEmail block for each provider assigned to the service task whose
        /// numeric ID is sTransactionNumber.
        /// </summary>
        private static void addAssignedTechnicians(OleDbCommand dbCommand, String sTransactionNumber)
        {
            String strSQL = "";

            try
            {
                strSQL = "SELECT tblProviders.ProviderName, tblProviders.strEmail FROM tblProviders INNER JOIN tblServiceTaskTech ON tblProviders.ProviderID = tblServiceTaskTech.strProviderID ";
                // The ID goes through sqlNumber, so a non-numeric transaction number matches
                // nothing. GROUP BY name and email collapses a provider assigned to the task more
                // than once into one row. HAVING then drops providers with no email.
                strSQL += String.Format("WHERE (((tblServiceTaskTech.lngServiceTaskID)={0})) GROUP BY tblProviders.ProviderName, tblProviders.strEmail HAVING (((tblProviders.strEmail) Is Not Null))", sqlNumber(sTransactionNumber));

                OleDbDataReader drMS = db.getDataReader(dbCommand, strSQL);

                while (drMS.Read())
                {
                    //pass the email recipient details to the index file
                    Program.WriteToFile("<dtEmail>", Program.sSharedFileName + ".index");
                    Program.WriteToFile(String.Format("<type>{0}</type>", "Technician"), Program.sSharedFileName + ".index");
                    Program.WriteToFile(String.Format("<name>{0}</name>", Program.encodeText(drMS["ProviderName"].ToString())), Program.sSharedFileName + ".index");
                    Program.WriteToFile(String.Format("<email>{0}</email>", Program.encodeText(drMS["strEmail"].ToString())), Program.sSharedFileName + ".index");
                    Program.WriteToFile("</dtEmail>", Program.sSharedFileName + ".index");
                }

                drMS.Close();
            }
            catch (Exception e)
            {
                throw new Exception(String.Format("EmailRecipients.addAssignedTechnicians(): {0}", e.Message));
            }
        }

        /// <summary>
        /// Follows the chain requester, service request, service task to find who requested the
        /// task with this numeric ID, and writes one "Task Requester" block.
        /// </summary>
        private static void addTaskRequester(OleDbCommand dbCommand, String sTransactionNumber)
        {
            String strSQL = "";

            try
            {
                strSQL = "SELECT tblRequester.FirstName, tblRequester.LastName, tblRequester.strRequesterEmail FROM (tblRequester INNER JOIN tblServiceRequest ON tblRequester.RequesterID = tblServiceRequest.lngRequesterID) INNER JOIN tblServiceTask ON tblServiceRequest.lngServiceRequestID = tblServiceTask.lngServiceRequestID ";
                strSQL += String.Format("WHERE (((tblRequester.strRequesterEmail) Is Not Null) AND ((tblServiceTask.lngServiceTaskID)={0}))", sqlNumber(sTransactionNumber));

                OleDbDataReader drMS = db.getDataReader(dbCommand, strSQL);

                // Only the first row is written, so a task that resolves to several requesters
                // produces one block.
                drMS.Read();
                if (drMS.HasRows)
                {
                    //pass the email recipient details to the index file
                    Program.WriteToFile("<dtEmail>", Program.sSharedFileName + ".index");
                    Program.WriteToFile(String.Format("<type>{0}</type>", "Task Requester"), Program.sSharedFileName + ".index");
                    // The name is built from the raw fields without db.checkEmpty, so a null first
                    // or last name simply formats as empty, for example " Lee".
                    Program.WriteToFile(String.Format("<name>{0}</name>", Program.encodeText(String.Format("{0} {1}", drMS["FirstName"], drMS["LastName"]))), Program.sSharedFileName + ".index");
                    Program.WriteToFile(String.Format("<email>{0}</email>", Program.encodeText(drMS["strRequesterEmail"].ToString())), Program.sSharedFileName + ".index");
                    Program.WriteToFile("</dtEmail>", Program.sSharedFileName + ".index");
                }

                drMS.Close();
            }
            catch (Exception e)
            {
                throw new Exception(String.Format("EmailRecipients.addTaskRequester(): {0}", e.Message));
            }
        }

        /// <summary>
        /// Writes one "Supplier" block from tblSuppliers for this supplier ID when its EMail is not
        /// null. Only the first matching row is used.
        /// </summary>
        private static void addSupplier(OleDbCommand dbCommand, String sSupplierID)
        {
            String strSQL = "";

            try
            {
                strSQL = String.Format("SELECT tblSuppliers.SupplierName, tblSuppliers.EMail, tblSuppliers.SupplierID FROM tblSuppliers WHERE (((tblSuppliers.EMail) Is Not Null) AND ((tblSuppliers.SupplierID)='{0}'))", sqlText(sSupplierID));

                OleDbDataReader drMS = db.getDataReader(dbCommand, strSQL);

                drMS.Read();
                if (drMS.HasRows)
                {
                    //pass the email recipient details to the index file
                    Program.WriteToFile("<dtEmail>", Program.sSharedFileName + ".index");
                    Program.WriteToFile(String.Format("<type>{0}</type>", "Supplier"), Program.sSharedFileName + ".index");
                    Program.WriteToFile(String.Format("<name>{0}</name>", Program.encodeText(db.checkEmpty(drMS["SupplierName"].ToString()))), Program.sSharedFileName + ".index");
                    Program.WriteToFile(String.Format("<email>{0}</email>", Program.encodeText(db.checkEmpty(drMS["EMail"].ToString()))), Program.sSharedFileName + ".index");
                    Program.WriteToFile("</dtEmail>", Program.sSharedFileName + ".index");
                }

                drMS.Close();
            }
            catch (Exception e)
            {
                throw new Exception(String.Format("EmailRecipients.addSupplier(): {0}", e.Message));
            }
        }

        /// <summary>
        /// Writes one "Warehouse" block from tblWarehouses for this warehouse ID when its EMail is
        /// not null. Only the first matching row is used.
        /// </summary>
        private static void addWarehouse(OleDbCommand dbCommand, String sWarehouseID)
        {
            String strSQL = "";

            try
            {
                strSQL = String.Format("SELECT tblWarehouses.WarehouseName, tblWarehouses.EMail, tblWarehouses.WarehouseID FROM tblWarehouses WHERE (((tblWarehouses.EMail) Is Not Null) AND ((tblWarehouses.WarehouseID)='{0}'))", sqlText(sWarehouseID));

                OleDbDataReader drMS = db.getDataReader(dbCommand, strSQL);

                drMS.Read();
                if (drMS.HasRows)
                {
                    //pass the email recipient details to the index file
                    Program.WriteToFile("<dtEmail>", Program.sSharedFileName + ".index");
                    Program.WriteToFile(String.Format("<type>{0}</type>", "Warehouse"), Program.sSharedFileName + ".index");
                    Program.WriteToFile(String.Format("<name>{0}</name>", Program.encodeText(db.checkEmpty(drMS["WarehouseName"].ToString()))), Program.sSharedFileName + ".index");
                    Program.WriteToFile(String.Format("<email>{0}</email>", Program.encodeText(db.checkEmpty(drMS["EMail"].ToString()))), Program.sSharedFileName + ".index");
                    Program.WriteToFile("</dtEmail>", Program.sSharedFileName + ".index");
                }

                drMS.Close();
            }
            catch (Exception e)
            {
                throw new Exception(String.Format("EmailRecipients.addWarehouse(): {0}", e.Message));
            }
        }

        /// <summary>
        /// Can write up to two "Sales Person" blocks: one for the salesperson named in
        /// sSalesperson, and one for the salesperson assigned to customer sCustomerID. Each lookup
        /// is skipped when its argument is null or empty. A missing email or an unmatched name
        /// writes nothing for that lookup.
        /// </summary>
        private static void addSalesPeople(OleDbCommand dbCommand, String sSalesperson, String sCustomerID)
        {
            String strSQL = "";

            try
            {
                if (!String.IsNullOrEmpty(sSalesperson))
                {
                    // The name is quoted by doubling single quotes directly. This is the same as
                    // sqlText, since the null case was excluded above.
                    strSQL = String.Format("SELECT Salesman.Salesman, Salesman.strEmail FROM Salesman WHERE (((Salesman.strEmail) Is Not Null) AND ((Salesman.Salesman)='{0}'))", sSalesperson.Replace("'", "''"));

                    OleDbDataReader drMS = db.getDataReader(dbCommand, strSQL);

                    drMS.Read();
                    if (drMS.HasRows)
                    {
                        //pass the email recipient details to the index file
                        Program.WriteToFile("<dtEmail>", Program.sSharedFileName + ".index");
                        Program.WriteToFile(String.Format("<type>{0}</type>", "Sales Person"), Program.sSharedFileName + ".index");
                        Program.WriteToFile(String.Format("<name>{0}</name>", Program.encodeText(db.checkEmpty(drMS["Salesman"].ToString()))), Program.sSharedFileName + ".index");
                        Program.WriteToFile(String.Format("<email>{0}</email>", Program.encodeText(db.checkEmpty(drMS["strEmail"].ToString()))), Program.sSharedFileName + ".index");
                        Program.WriteToFile("</dtEmail>", Program.sSharedFileName + ".index");
                    }

                    drMS.Close();
                }

                if (!String.IsNullOrEmpty(sCustomerID))
                {
                    // The customer's salesperson is matched by joining tblCustomers.strSalesperson
                    // to Salesman.Salesman, and only the first resulting row is used.
                    strSQL = "SELECT Salesman.Salesman, Salesman.strEmail FROM tblCustomers INNER JOIN Salesman ON tblCustomers.strSalesperson = Salesman.Salesman ";
                    strSQL += String.Format("WHERE (((Salesman.strEmail) Is Not Null) AND ((tblCustomers.CustomerID)='{0}'))", sqlText(sCustomerID));

                    OleDbDataReader drMS = db.getDataReader(dbCommand, strSQL);

                    drMS.Read();
                    if (drMS.HasRows)
                    {
                        // Stops the same person from being listed twice. Names are compared
                        // case-insensitively with ToUpper, so an explicit "abc" and an assigned
                        // "ABC" write only the first block. The email addresses are not compared.
                        if (String.IsNullOrEmpty(sSalesperson) || sSalesperson.ToUpper() != drMS["Salesman"].ToString().ToUpper())
                        {
                            //pass the email recipient details to the index file
                            Program.WriteToFile("<dtEmail>", Program.sSharedFileName + ".index");
                            Program.WriteToFile(String.Format("<type>{0}</type>", "Sales Person"), Program.sSharedFileName + ".index");
                            Program.WriteToFile(String.Format("<name>{0}</name>", Program.encodeText(db.checkEmpty(drMS["Salesman"].ToString()))), Program.sSharedFileName + ".index");
                            Program.WriteToFile(String.Format("<email>{0}</email>", Program.encodeText(db.checkEmpty(drMS["strEmail"].ToString()))), Program.sSharedFileName + ".index");
                            Program.WriteToFile("</dtEmail>", Program.sSharedFileName + ".index");
                        }
                    }

                    drMS.Close();
                }
            }
            catch (Exception e)
            {
                throw new Exception(String.Format("EmailRecipients.addSalesPeople(): {0}", e.Message));
            }
        }

        /// <summary>
        /// Writes a "User" block for every tblSecurityUserSettings row whose sUserEmail is not
        /// null, in the order the reader returns the rows.
        /// </summary>
        private static void addMSUsers(OleDbCommand dbCommand)
        {
            String strSQL = "";

            try
            {
                strSQL = "SELECT tblSecurityUserSettings.sUserName, tblSecurityUserSettings.sUserEmail FROM tblSecurityUserSettings WHERE (((tblSecurityUserSettings.sUserEmail) Is Not Null))";

                OleDbDataReader drMS = db.getDataReader(dbCommand, strSQL);

                while (drMS.Read())
                {
                    //pass the email recipient details to the index file
                    Program.WriteToFile("<dtEmail>", Program.sSharedFileName + ".index");
                    Program.WriteToFile(String.Format("<type>{0}</type>", "User"), Program.sSharedFileName + ".index");
                    Program.WriteToFile(String.Format("<name>{0}</name>", Program.encodeText(db.checkEmpty(drMS["sUserName"].ToString()))), Program.sSharedFileName + ".index");
                    Program.WriteToFile(String.Format("<email>{0}</email>", Program.encodeText(db.checkEmpty(drMS["sUserEmail"].ToString()))), Program.sSharedFileName + ".index");
                    Program.WriteToFile("</dtEmail>", Program.sSharedFileName + ".index");
                }

                drMS.Close();
            }
            catch (Exception e)
            {
                throw new Exception(String.Format("EmailRecipients.addMSUsers(): {0}", e.Message));
            }
        }

        /// <summary>
        /// Writes the dtTransaction block with the number and the type. Neither value goes through
        /// encodeText.
        /// </summary>
        private static void addTransactionDetail(String sTransactionNumber, String sType)
        {
            try
            {
                // For TASK, sTransactionNumber holds the numeric task ID, so it is replaced with
                // that task's strServiceTaskNumber before writing. Other types write the number as
                // passed.
                if (sType.Equals("TASK"))
                    sTransactionNumber = db.getDataField2(String.Format("SELECT strServiceTaskNumber FROM tblServiceTask WHERE lngServiceTaskID={0}", sqlNumber(sTransactionNumber)));

                Program.WriteToFile("<dtTransaction>", Program.sSharedFileName + ".index");
                Program.WriteToFile(String.Format("<number>{0}</number>", sTransactionNumber), Program.sSharedFileName + ".index");
                Program.WriteToFile(String.Format("<type>{0}</type>", sType), Program.sSharedFileName + ".index");
                Program.WriteToFile("</dtTransaction>", Program.sSharedFileName + ".index");
            }
            catch (Exception e)
            {
                throw new Exception(String.Format("EmailRecipients.addTransactionDetail(): {0}", e.Message));
            }
        }

        /// <summary>
        /// Writes the dtCCAccount block with the internal copy address. bTask chooses between the
        /// task columns and the general columns of tblPreferencesEmail.
        /// </summary>
        private static void addCCAccount(OleDbCommand dbCommand, Boolean bTask)
        {
            String strSQL = "";
            String sEmail = "";

            try
            {
                strSQL = String.Format("SELECT tblPreferencesEmail.intInternalSendingType, tblPreferencesEmail.intInternalSendingTypeTask, tblPreferencesEmail.sInternalEmail, tblPreferencesEmail.sInternalEmailTask FROM tblPreferencesEmail");

                OleDbDataReader drMS = db.getDataReader(dbCommand, strSQL);

                drMS.Read();
                if (drMS.HasRows)
                {
                    if (bTask)
                    {
                        // The sending type is compared as text. "0" leaves the address empty, "1"
                        // uses the stored email of the user named in Program.sMSUser, and "2" uses
                        // the address saved in preferences. Any other value, including a null
                        // column (which formats as ""), also leaves it empty.
                        switch (drMS["intInternalSendingTypeTask"].ToString())
                        {
                            case "0":
                                /* nothing */
                                break;
                            case "1":
                                sEmail = db.getDataField2(String.Format("SELECT sUserEmail FROM tblSecurityUserSettings WHERE sUserName = '{0}'", sqlText(Program.sMSUser)));
                                break;
                            case "2":
                                sEmail = drMS["sInternalEmailTask"].ToString();
                                break;
                        }
                    }
                    else
                    {
                        switch (drMS["intInternalSendingType"].ToString())
                        {
                            case "0":
                                /* nothing */
                                break;
                            case "1":
                                sEmail = db.getDataField2(String.Format("SELECT sUserEmail FROM tblSecurityUserSettings WHERE sUserName = '{0}'", sqlText(Program.sMSUser)));
                                break;
                            case "2":
                                sEmail = drMS["sInternalEmail"].ToString();
                                break;
                        }
                    }

                    //pass the email recipient details to the index file
                    Program.WriteToFile("<dtCCAccount>", Program.sSharedFileName + ".index");
                    Program.WriteToFile(String.Format("<email>{0}</email>", sEmail), Program.sSharedFileName + ".index");
                    Program.WriteToFile("</dtCCAccount>", Program.sSharedFileName + ".index");
                }

                drMS.Close();
            }
            catch (Exception e)
            {
                throw new Exception(String.Format("EmailRecipients.addCCAccount(): {0}", e.Message));
            }
        }

        /// <summary>
        /// Returns the general, non-task internal copy address using the same rules as addCCAccount
        /// with bTask false. It returns "" when the setting is "0", unknown, or when
        /// tblPreferencesEmail has no rows.
        /// </summary>
        public static string getCCAccount()
        {
            String strSQL = "";
            String sEmail = "";

            OleDbConnection dbConnection = new OleDbConnection(db.ConnectionString);
            dbConnection.Open();
            OleDbCommand dbCommand = new OleDbCommand();
            dbCommand.Connection = dbConnection;

            try
            {
                strSQL = String.Format("SELECT tblPreferencesEmail.intInternalSendingType, tblPreferencesEmail.intInternalSendingTypeTask, tblPreferencesEmail.sInternalEmail, tblPreferencesEmail.sInternalEmailTask FROM tblPreferencesEmail");

                OleDbDataReader drMS = db.getDataReader(dbCommand, strSQL);

                drMS.Read();
                // The task columns are read but never looked at. Only intInternalSendingType
                // decides the result.
                if (drMS.HasRows)
                {
                    {
                        switch (drMS["intInternalSendingType"].ToString())
                        {
                            case "0":
                                /* nothing */
                                break;
                            case "1":
                                sEmail = db.getDataField2(String.Format("SELECT sUserEmail FROM tblSecurityUserSettings WHERE sUserName = '{0}'", sqlText(Program.sMSUser)));
                                break;
                            case "2":
                                sEmail = drMS["sInternalEmail"].ToString();
                                break;
                        }
                    }
                }

                drMS.Close();
                return sEmail;
            }
            catch (Exception e)
            {
                // Unlike getDocuments, failures here are rethrown to the caller, with this
                // method's name in the message.
                throw new Exception(String.Format("EmailRecipients.getCCAccount(): {0}", e.Message));
            }
            finally
            {
                // This runs after both the return and the rethrow, so the command and connection
                // are released whether or not the lookup succeeded.
                dbCommand.Dispose();
                dbConnection.Close();
                dbConnection.Dispose();
            }
        }
    }
}
