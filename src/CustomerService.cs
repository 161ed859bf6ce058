/*
 * Builds an XML file of customer details for the records in a report dataset. Each record's
 * sLinkID is used as a customer ID and looked up through one OLE DB connection, and the matching
 * columns are copied into a customer dataset. When the function name starts with "CUSTSERVICE_",
 * customers whose latest service task ended after the settings' aging date are skipped, and
 * included rows get their last service date. Start and end dates from the first settings row go
 * into a miscellaneous row. The dataset is then written with its schema to a shared file in the
 * listening folder.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.IO;
using System.Reflection;

namespace ZenriLia
{
    class CustomerService
    {
        public CustomerService()
        {
           
        }
        /// <summary>
        /// Each row of dsRecords.tblRecords is handled on its own, so a failure on one customer
        /// does not stop the rest; agingdate must parse as a date whenever the service filter runs.
        /// </summary>
        public static void doXML_withFilter(string sDateFilterField,DataSetStandardReport dsRecords,string sFunctionName)
        {
            string SQLStr = "";
            string lngCustomerID = "";
            DataSetCustomer dsRecs = new DataSetCustomer();
            
               // Create the OleDbConnection.
               OleDbConnection myConnection = new OleDbConnection(db.ConnectionString);
            myConnection.Open();

            OleDbCommand myCommand = new OleDbCommand();
            myCommand.Connection = myConnection;
            OleDbDataReader myReader_ = null;

           
            for (int i = 0; i < dsRecords.tblRecords.Count; i++)
            {
                try
                {
                    lngCustomerID = dsRecords.tblRecords[i].sLinkID.ToString();
                    // MinValue means no service task was found, which keeps LastServiceDate unset
                    // further down.
                    DateTime dtLastService = DateTime.MinValue;

                    if (sFunctionName.StartsWith("CUSTSERVICE_"))
                    {
                        //find last service 
                        string sString = String.Format("SELECT TOP 1 tblServiceTask.dtmServiceTaskEndDate FROM tblServiceRequest INNER JOIN tblServiceTask ON tblServiceRequest.lngServiceRequestID = tblServiceTask.lngServiceRequestID WHERE(tblServiceRequest.strShipTo = '{0}')ORDER BY tblServiceTask.dtmServiceTaskEndDate DESC", lngCustomerID.Replace("'", "''"));
                        // An empty result means the customer has no service task, so it stays in
                        // the queue with no last service date.
                        string sLastService = db.getDataField2(sString);
                        if (!String.IsNullOrEmpty(sLastService))
                        {
                            dtLastService = Convert.ToDateTime(sLastService);
                            // A customer serviced after the aging date counts as recently serviced
                            // and is left out; a date equal to the aging date is still included.
                            if (dtLastService > Convert.ToDateTime(dsRecords.tblSettings[0].agingdate)) continue;//not include in queue
                        }
                    }

                    try
                    {
                        SQLStr = "SELECT tblCustomers.CustomerID, tblCustomers.CompanyName, tblCustomers.TypeofCustomer, tblCustomers.Address1, tblCustomers.Address2, tblCustomers.City, tblCustomers.ZipCode, tblCustomers.Country, tblRegion.strRegionName, tblCustomers.EMail, tblTaxGroups.GroupCode, tblCustomers.DiscountPercent, tblCustomers.Active, tblCustomers.QtyPricing, tblCustomers.PriceID, tblCustomers.Comments, tblCustomers.ysnCreditHold, tblCustomers.strHeldBy, tblCustomers.dtmHeldDate, tblCustomers.strDefaultPaymentTerm, tblCustomers.lngCustomerID, tblCustomers.Phone, tblCustomers.Fax, tblCustomers.OtherPhone, tblCustomers.ysnModified, tblCustomers.CreditLimit, tblCustomers.ysnSometimesBillto, tblCustomers.strAttention, tblCustomers.intLabourSurchargeFlag, tblCustomers.intTravelSurchargeFlag, tblCustomers.dblLabourSurcharge, tblCustomers.dblTravelSurcharge, tblCustomers.strPhoneNumber, tblCustomers.strFaxNumber, tblCustomers.ysnExported, tblCustomers.State, tblCustomers.strSalesperson, tblCustomers.sCustomerPassword, tblCustomers.ysnWebActive, tblPaymentTypes.strMethod, tblCustomers.intBillingMethod, tblCustomers.intLongDistance, tblCustomers.ysnProspect, tblCustomers.dtmStartDate, tblCustomers.strWebsite, tblCustomers.lngCurrencyID, tblCustomers.ysnVIP, tblBillTo.BillToID ";
                        SQLStr += "FROM tblRegion RIGHT JOIN (tblTaxGroups RIGHT JOIN ((tblCustomers LEFT JOIN tblPaymentTypes ON tblCustomers.lngPaymentTypeID = tblPaymentTypes.lngPaymentTypeID) LEFT JOIN tblBillTo ON tblCustomers.CustomerID = tblBillTo.CustomerID) ON tblTaxGroups.GroupID = tblCustomers.TaxGroupID) ON tblRegion.strRegionID = tblCustomers.strRegionID ";
                        // Single quotes are doubled so an ID containing an apostrophe stays inside
                        // the SQL string literal.
                        SQLStr += String.Format("WHERE (((tblCustomers.CustomerID)='{0}'))", lngCustomerID.Replace("'", "''"));

                        myReader_ = db.getDataReader(myCommand, SQLStr);
                        // Only the first matching row is read, so a duplicated CustomerID still
                        // yields one customer row.
                        myReader_.Read();
                        if (myReader_.HasRows)
                        {
                            DataSetCustomer.tblCustomersRow dr = dsRecs.tblCustomers.NewtblCustomersRow();

                            // Columns are copied by position, so the SELECT list must keep the
                            // same order as the leading columns of tblCustomers; reordering either
                            // one breaks the mapping.
                            for (int j = 0; j < myReader_.FieldCount; j++)
                            {
                                dr[j] = myReader_.GetValue(j);
                            }

                            // Codes 1, 2 and 3 become text; any other code leaves BillingMethod
                            // unset, and a null code throws and is logged by the outer handler.
                            switch (Convert.ToInt32(myReader_["intBillingMethod"]))
                            {
                                case 1: dr["BillingMethod"] = "Print"; break;
                                case 2: dr["BillingMethod"] = "Email"; break;
                                case 3: dr["BillingMethod"] = "Fax"; break;
                                default: break;
                            }

                            if (dtLastService != DateTime.MinValue) dr["LastServiceDate"] = dtLastService;

                            // A ConstraintException from these assignments or this add is caught
                            // below, and the record is skipped without logging.
                            dsRecs.tblCustomers.AddtblCustomersRow(dr);
                        }
                        myReader_.Close();
                    }//end row
                    catch (System.Data.ConstraintException)//do nothing if constraint exception
                    {
                        if (myReader_ != null) myReader_.Close();
                    }
                } catch (System.Data.ConstraintException)
                {
                    if (myReader_ != null) myReader_.Close();
                }
                catch (Exception exSQL)
                {
                    // Other failures are logged with the SQL last built, which may belong to an
                    // earlier record if the lookup step failed first.
                    Program.WriteError(String.Format("CustomerService.doXML{0}\r\n SQL = {1}", exSQL.Message, SQLStr));
                    if (myReader_ != null) myReader_.Close();
                }
            }


            // Positions 2 and 3 of the miscellaneous row receive the start and end dates; an empty
            // setting leaves its column unset.
            if (dsRecords.tblSettings.Rows.Count > 0)
            {
                DataSetCustomer.tblMiscellaneousRow dr =dsRecs.tblMiscellaneous.NewtblMiscellaneousRow();
                if(!String.IsNullOrEmpty(dsRecords.tblSettings[0].startdate)) dr[2] = Convert.ToDateTime(dsRecords.tblSettings[0].startdate);
                if (!String.IsNullOrEmpty(dsRecords.tblSettings[0].enddate)) dr[3] = Convert.ToDateTime(dsRecords.tblSettings[0].enddate);
                dsRecs.tblMiscellaneous.AddtblMiscellaneousRow(dr);
            }
           
            // CodeBase is a file URI, so GetDirectoryName returns something like "file:\C:\app",
            // and removing six characters leaves "C:\app".
            string SourceFolder_ = System.IO.Path.GetDirectoryName(Assembly.GetAssembly(typeof(Program)).CodeBase).Remove(0, 6);

            //use APP folder if no Listening Folder provided
            if (Program.sListeningFolder == String.Empty || Program.sListeningFolder == null) Program.sListeningFolder = SourceFolder_;//shared param


            //map shared filename to dashboard here in case dashboardService is used
           
            if (Program.sSharedFileName == String.Empty || Program.sSharedFileName == null || Program.sSharedFileName == "dashboardService")
                Program.sSharedFileName = "dashboardInventory";

                // FileMode.Create overwrites any earlier file of the same name, giving a path like
                // folder\dashboardInventory.xml.
                using (System.IO.FileStream fsSourceXmlFile = new System.IO.FileStream(String.Format("{0}{1}.xml", Program.sListeningFolder + "\\", Program.sSharedFileName), System.IO.FileMode.Create))
                {
                    // Writing the schema lets a reader rebuild the typed tables, including empty
                    // ones.
                    dsRecs.WriteXml(fsSourceXmlFile, System.Data.XmlWriteMode.WriteSchema);
                }
            
            // The connection is disposed only after the file has been written; the readers were
            // already closed inside the loop.
            myConnection.Dispose();
            myCommand.Dispose();
            dsRecs.Dispose();
        }
    }
}
