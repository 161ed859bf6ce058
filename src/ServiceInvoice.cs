/*
 * Builds a service-invoice dataset from an OLE DB database and saves it as an XML file. Each
 * record in dsRecords.tblRecords gives a service task ID through sLinkID. For each one, the code
 * copies the task, its service request, the ship-to customer, the technicians on the task
 * (optionally filtered by provider) with their providers, and any invoice with its line items.
 * Values read by earlier queries feed later ones: the request ID, customer ID, invoice number,
 * rate IDs and PM flag. One connection and one command serve every query, so each reader is closed
 * before the next is opened. After all records, a settings row is added and the whole dataset is
 * written with its schema to the listening folder.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace ZenriLia
{
    /// <summary>
    /// Stateless helper class; all state lives in locals, the shared db helper and Program's folder
    /// and file-name settings.
    /// </summary>
    public class ServiceInvoice
    {
        /// <summary>
        /// Takes task IDs from dsRecords.tblRecords, provider filters from tblFilter rows whose
        /// sFilterType is "T", and dates and labour burden from tblSettings[0]. It returns nothing;
        /// callers see only the XML file and any errors passed to Program.WriteError.
        /// </summary>
        public static void doXML_withFilter(int lngDateRangeField, DataSetStandardReport dsRecords, int lngExtendedCheck, string sFunctionName)
        {
            string sSQL = "";
            long lngServiceTaskID = 0;
            int iSRID = 0, iSEID = 0, iSECID = 0;
            long lngServiceTaskTechID = 0;
            int iTaskID = 0;
            string sProviderID = "", sCustomerID = "", sLabourRateID = "", sTravelRateID = "", sInvNumber = "";
            bool bIsPMPerformed = false;
            DateTime dtServiceTaskCreatedDate = DateTime.MinValue;
            DateTime dtServiceTaskStartDate = DateTime.Now;
            DateTime dtStartDate = DateTime.Now;
            DateTime dtServiceRequestStartDate = DateTime.Now;
            TimeSpan ts10 = new TimeSpan(0, 0, 0), ts11 = new TimeSpan(0, 0, 0), ts12 = new TimeSpan(0, 0, 0),
                     ts21 = new TimeSpan(0, 0, 0), ts31 = new TimeSpan(0, 0, 0);
            string sw = "";
            double dDaysTechAvailable = 0;
            string sCalculateFrom = "";
            double dbMileageCharged = 0;
            double dLabourSurcharge = 0, dTravelSurcharge = 0;

            // sw delimits date literals in SQL text. '#' is the Jet/Access form, and the other
            // branch quotes dates as strings.
            if (db.iDatabaseType == 1)
            {
                sw = "#";
            }
            else
            {
                sw = "'";
            }
            DataSetServiceInvoice ds = new DataSetServiceInvoice();
            // This connection stays open for the whole run and is disposed only after the XML is
            // written.
            OleDbConnection dbConn = new OleDbConnection(db.ConnectionString);
            dbConn.Open();
            OleDbCommand dbCmd = new OleDbCommand();
            dbCmd.Connection = dbConn;
            OleDbDataReader dr = null;

            // These calls fill db.tblTask_FieldList and db.tblInvoice_FieldList, which the task
            // and invoice SELECTs splice in, so they must run before the loop.
            db.getTask_FieldList();
            db.getInvoice_FieldList();

            // Each record is handled inside its own try, so a failure stops work on that task only
            // and the loop moves on to the next ID.
            for (int iCounter = 0; iCounter < dsRecords.tblRecords.Count; iCounter++)
            {
                try
                {
                    // A non-numeric sLinkID throws here and is logged by the general catch below,
                    // skipping this record.
                    lngServiceTaskID = long.Parse(dsRecords.tblRecords[iCounter].sLinkID.ToString());
                    iTaskID = 0;

                    dtServiceTaskCreatedDate = DateTime.MinValue;
                    int iResolutionID = 0;
                    string strResolutionCode = "";

                    sProviderID = "";

                    // TaskLabHrs and TravLabHrs come back as constant 0 columns. The nested INNER
                    // JOIN ... ON ... ON form requires a matching priority and task type, while
                    // reschedule type, status and resolution code are left joins and may be NULL.
                    sSQL = string.Format("SELECT {0}, tblServiceTaskType.strServiceCode, tblPriorityCodes.PriorityDescription, tblPriorityCodes.StdCompletion, 0 AS TaskLabHrs, 0 AS TravLabHrs, tblServiceTaskRescheduleType.strDescription, tblServiceStatus.sStatusName, tblResolutionCodes.strResolutionCode, tblResolutionCodes.strDescription ", db.tblTask_FieldList);
                    sSQL = sSQL + " FROM tblPriorityCodes INNER JOIN tblServiceTaskType INNER JOIN tblServiceTask LEFT OUTER JOIN tblServiceTaskRescheduleType ON tblServiceTask.lngRescheduleTypeID = tblServiceTaskRescheduleType.lngRescheduleTypeID ON tblServiceTaskType.lngServiceTaskTypeID = tblServiceTask.lngServiceTaskTypeID ON tblPriorityCodes.PriorityID = tblServiceTask.lngPriorityID LEFT OUTER JOIN tblServiceStatus ON tblServiceTask.lngServiceStatusID = tblServiceStatus.lngID LEFT OUTER JOIN tblResolutionCodes ON tblServiceTask.lngResolutionCodeID = tblResolutionCodes.lngResolutionCodeID ";
                    sSQL = sSQL + string.Format("WHERE tblServiceTask.lngServiceTaskID = {0}", lngServiceTaskID);
                    dr = db.getDataReader(dbCmd, sSQL);
                    // The WHERE clause selects one task by key, so one Read is enough; HasRows
                    // then tells whether it existed.
                    dr.Read();

                    if (dr.HasRows)
                    {
                        DataSetServiceInvoice.tblServiceTaskRow dr1 = ds.tblServiceTask.NewtblServiceTaskRow();
                        // Scalars read here feed later steps: iSRID drives the request query, and
                        // the rate IDs and PM flag are copied onto every technician row.
                        if (dr["dtmServiceTaskCreatedDate"] != System.DBNull.Value)
                        {
                            dtServiceTaskCreatedDate = System.Convert.ToDateTime(dr["dtmServiceTaskCreatedDate"].ToString());
                        }
                        // DBNull.ToString() returns an empty string, so this comparison (used
                        // throughout) is a NULL test.
                        if (dr["dblServiceTaskCreatedTime"].ToString() != String.Empty)
                        {
                            // dtServiceTaskStartDate is passed back into db.addTimeToDate on every
                            // call, so its value carries from column to column and from record to
                            // record.
                            dtServiceTaskStartDate = db.addTimeToDate(System.Convert.ToDouble(dr["dblServiceTaskCreatedTime"]), dtServiceTaskStartDate);
                            ts10 = db.getTimeSpan(System.Convert.ToDouble(dr["dblServiceTaskCreatedTime"]));
                        }

                        iSRID = System.Convert.ToInt32(dr["lngServiceRequestID"].ToString());
                        sProviderID = dr["strServiceCode"].ToString();
                        sLabourRateID = dr["strLabourRateID"].ToString();
                        sTravelRateID = dr["strTravelRateID"].ToString();
                        // Convert.ToBoolean throws on DBNull, which sends this record to the
                        // general catch.
                        bIsPMPerformed = System.Convert.ToBoolean(dr["ysnPMPerformed"]);
                        if (dr["lngResolutionCodeID"].ToString() != String.Empty)
                        {
                            iResolutionID = System.Convert.ToInt32(dr["lngResolutionCodeID"]);
                        }
                        strResolutionCode = dr["strResolutionCode"].ToString();
                        dLabourSurcharge = System.Convert.ToDouble(dr["dblLabourSurcharge"]);
                        dTravelSurcharge = System.Convert.ToDouble(dr["dblTravelSurcharge"]);
                        if (dr["lngSEID"].ToString() != String.Empty)
                        {
                            iSEID = System.Convert.ToInt32(dr["lngSEID"].ToString());
                        }
                        if (dr["lngSECID"].ToString() != String.Empty)
                        {
                            iSECID = System.Convert.ToInt32(dr["lngSECID"].ToString());
                        }

                        // Columns are copied by ordinal, so the typed tblServiceTask table must
                        // list its columns in the same order as this SELECT. Time columns are
                        // stored as long time strings, and dblPendingMins is left at its default.
                        // The statements above the if-chain give the same result on every pass.
                        for (int iFieldCount = 0; iFieldCount < dr.FieldCount; iFieldCount++)
                        {
                            sInvNumber = dr["strInvoiceNumber"].ToString();
                            if (dr["dtmServiceTaskStartDate"] != System.DBNull.Value)
                            {
                                dtStartDate = System.Convert.ToDateTime(dr["dtmServiceTaskStartDate"].ToString());
                            }

                            if (dr.GetName(iFieldCount) == "dblServiceTaskCreatedTime")
                            {
                                if (dr["dblServiceTaskCreatedTime"].ToString() != String.Empty)
                                {
                                    dtServiceTaskStartDate = db.addTimeToDate(System.Convert.ToDouble(dr["dblServiceTaskCreatedTime"]), dtServiceTaskStartDate);
                                    dr1[iFieldCount] = dtServiceTaskStartDate.ToLongTimeString();
                                }
                            }
                            else if (dr.GetName(iFieldCount) == "dblServiceTaskStartTime")
                            {
                                if (dr["dblServiceTaskStartTime"].ToString() != String.Empty)
                                {
                                    dtServiceTaskStartDate = db.addTimeToDate(System.Convert.ToDouble(dr["dblServiceTaskStartTime"]), dtServiceTaskStartDate);
                                    dr1[iFieldCount] = dtServiceTaskStartDate.ToLongTimeString();
                                    ts11 = db.getTimeSpan(System.Convert.ToDouble(dr["dblServiceTaskStartTime"]));
                                }
                            }
                            else if (dr.GetName(iFieldCount) == "dblServiceTaskEndTime")
                            {
                                if (dr["dblServiceTaskEndTime"].ToString() != String.Empty)
                                {
                                    ts12 = db.getTimeSpan(System.Convert.ToDouble(dr["dblServiceTaskEndTime"]));
                                    dtServiceTaskStartDate = db.addTimeToDate(System.Convert.ToDouble(dr["dblServiceTaskEndTime"]), dtServiceTaskStartDate);
                                    dr1[iFieldCount] = dtServiceTaskStartDate.ToLongTimeString();
                                }
                            }
                            else if (dr.GetName(iFieldCount) == "dblServiceTaskScheduledTime")
                            {
                                if (dr["dblServiceTaskScheduledTime"].ToString() != String.Empty)
                                {
                                    dtServiceTaskStartDate = db.addTimeToDate(System.Convert.ToDouble(dr["dblServiceTaskScheduledTime"]), dtServiceTaskStartDate);
                                    dr1[iFieldCount] = dtServiceTaskStartDate.ToLongTimeString();
                                }
                            }
                            else if (dr.GetName(iFieldCount) != "dblPendingMins")
                                dr1[iFieldCount] = dr.GetValue(iFieldCount);

                            // After the loop iTaskID holds the last column ordinal; it is reset
                            // just below because the technician step reuses it the same way.
                            iTaskID = iFieldCount;
                        }
                        // A constraint violation here, such as the same task being added twice,
                        // raises ConstraintException. The catch at the end of the record handles
                        // it without logging, and the remaining steps for that task are skipped.
                        ds.tblServiceTask.AddtblServiceTaskRow(dr1);
                    } //end if (dr.HasRows)
                    iTaskID = 0;
                    // The command and connection are reused, so the reader must be closed before
                    // the next query runs.
                    dr.Close();

                    //Load all the Service Requests tied to this Service Task
                    try
                    {
                        db.getServiceRequest_FieldList();
                        // The RIGHT JOIN keeps a request that has no requester, in which case Name
                        // and the contact columns are NULL.
                        sSQL = string.Format("SELECT {0}, tblServiceRequestType.strServiceCode, (FirstName + ' ' + LastName) AS Name, strRequesterEmail, Phone ", db.tblServiceRequest_FieldList);
                        sSQL = sSQL + "FROM tblRequester RIGHT JOIN (tblServiceRequestType INNER JOIN tblServiceRequest ON tblServiceRequestType.lngServiceRequestTypeID = tblServiceRequest.lngServiceRequestTypeID) ON tblRequester.RequesterID = tblServiceRequest.lngRequesterID ";
                        sSQL = sSQL + string.Format("WHERE (((tblServiceRequest.lngServiceRequestID)={0}))",iSRID);

                        if (!dr.IsClosed) dr.Close();
                        dr = db.getDataReader(dbCmd, sSQL);
                        dr.Read();

                        if (dr.HasRows)
                        {
                            DataSetServiceInvoice.tblServiceRequestRow drr = ds.tblServiceRequest.NewtblServiceRequestRow();

                            // The customer lookup below keys on the request's ship-to code, not on
                            // a bill-to field.
                            sCustomerID = dr["strShipTo"].ToString();

                            if (dr["dtmServiceRequestStartDate"] != System.DBNull.Value)
                            {
                                dtServiceRequestStartDate = System.Convert.ToDateTime(dr["dtmServiceRequestStartDate"].ToString());
                            }
                            if (dr["dblServiceRequestStartTime"].ToString() != String.Empty)
                            {
                                dtServiceTaskStartDate = db.addTimeToDate(System.Convert.ToDouble(dr["dblServiceRequestStartTime"]), dtServiceTaskStartDate);
                                ts21 = db.getTimeSpan(System.Convert.ToDouble(dr["dblServiceRequestStartTime"]));
                            }

                            // As with the task, columns are copied by ordinal into
                            // tblServiceRequest, and the start and end times are turned into long
                            // time strings.
                            for (int iFieldCount = 0; iFieldCount < dr.FieldCount; iFieldCount++)
                            {
                                if (dr.GetName(iFieldCount) == "dblServiceRequestEndTime")
                                {
                                    if (dr["dblServiceRequestEndTime"].ToString() != String.Empty)
                                    {
                                        dtServiceTaskStartDate = db.addTimeToDate(System.Convert.ToDouble(dr["dblServiceRequestEndTime"]), dtServiceTaskStartDate);
                                        drr[iFieldCount] = dtServiceTaskStartDate.ToLongTimeString();
                                    }
                                }
                                else if (dr.GetName(iFieldCount) == "dblServiceRequestStartTime")
                                {
                                    if (dr["dblServiceRequestStartTime"].ToString() != String.Empty)
                                    {
                                        dtServiceTaskStartDate = db.addTimeToDate(System.Convert.ToDouble(dr["dblServiceRequestStartTime"]), dtServiceTaskStartDate);
                                        drr[iFieldCount] = dtServiceTaskStartDate.ToLongTimeString();
                                    }
                                }
                                else
                                    drr[iFieldCount] = dr.GetValue(iFieldCount);
                            } //end for (int iFieldCount = 0;...)
                            ds.tblServiceRequest.AddtblServiceRequestRow(drr);
                        } //end if (dr.HasRows)
                        dr.Close();
                    }
                    catch (ConstraintException liErr)
                    {
                        dr.Close();
                    }

                    //Load all the Customers tied to this Service Task
                    try
                    {
                        // The column order of this SELECT must match tblCustomers, because the
                        // loop below copies by ordinal. The region name comes from a left join, so
                        // customers without a region still load.
                        sSQL = "SELECT tblCustomers.CustomerID, tblCustomers.CompanyName, tblCustomers.TypeofCustomer, tblCustomers.Address1, tblCustomers.Address2, tblCustomers.City, tblCustomers.ZipCode, tblCustomers.Country, tblCustomers.strRegionID, tblCustomers.EMail, tblCustomers.TaxGroupID, tblCustomers.DiscountPercent, tblCustomers.Active, tblCustomers.QtyPricing, tblCustomers.PriceID, ";
                        sSQL = sSQL + "tblCustomers.Comments, tblCustomers.ysnCreditHold, tblCustomers.strHeldBy, tblCustomers.dtmHeldDate, tblCustomers.strDefaultPaymentTerm, tblCustomers.Phone, tblCustomers.Fax, tblCustomers.OtherPhone, tblCustomers.ysnModified, tblCustomers.CreditLimit, tblCustomers.ysnSometimesBillto, tblCustomers.strAttention, tblCustomers.intLabourSurchargeFlag, tblCustomers.intTravelSurchargeFlag, tblCustomers.dblLabourSurcharge, ";
                        sSQL = sSQL + "tblCustomers.dblTravelSurcharge, tblCustomers.strPhoneNumber, tblCustomers.strFaxNumber, tblCustomers.ysnExported, tblCustomers.State, tblCustomers.strSalesperson, tblCustomers.sCustomerPassword, tblCustomers.ysnWebActive, tblCustomers.lngPaymentTypeID, tblCustomers.intBillingMethod, tblCustomers.intLongDistance, tblCustomers.ysnProspect, tblCustomers.dtmStartDate, tblCustomers.strWebsite, tblCustomers.lngCurrencyID, tblCustomers.ysnVIP, tblRegion.strRegionName FROM tblCustomers LEFT OUTER JOIN tblRegion ON tblCustomers.strRegionID = tblRegion.strRegionID ";
                        // escapeSql doubles single quotes so the ID fits inside the quoted
                        // literal.
                        sSQL = sSQL + string.Format("WHERE (((tblCustomers.CustomerID)='{0}'))", escapeSql(sCustomerID));

                        if (!dr.IsClosed) dr.Close();
                        dr = db.getDataReader(dbCmd, sSQL);
                        dr.Read();

                        if (dr.HasRows)
                        {
                            DataSetServiceInvoice.tblCustomersRow drr = ds.tblCustomers.NewtblCustomersRow();

                            for (int iFieldCount = 0; iFieldCount < dr.FieldCount; iFieldCount++)
                            {
                                drr[iFieldCount] = dr.GetValue(iFieldCount);
                            }
                            ds.tblCustomers.AddtblCustomersRow(drr);
                        }
                        dr.Close();
                    }
                    catch (ConstraintException liErr)
                    {
                        dr.Close();
                    }

                    // The provider field list is read inside addProviders, so it must be filled
                    // before the technician loop calls that method.
                    db.getServiceTaskTech_FieldList();
                    db.getServiceTaskTechTime_FieldList();
                    db.getProvider_FieldList();
                    string sTaskTech = String.Format("WHERE ((tblServiceTaskTech.lngServiceTaskID)={0})", lngServiceTaskID);
                    sCalculateFrom = "";
                    string lsJoin = "";
                    string quote = "'";

                    if (lngDateRangeField == 12)
                    {
                        sCalculateFrom = String.Format(" AND ((tblServiceTaskLabour.dtmStartDate) Between {0}{1}{0} And {0}{2}{0})", sw, dsRecords.tblSettings[0].startdate.ToString(), dsRecords.tblSettings[0].enddate.ToString(), lngServiceTaskID);
                    }

                    // Each "T" filter ID is quoted and followed by a comma. For IDs A and B,
                    // lsJoin becomes 'A','B', and the Substring below drops the last comma, giving
                    // IN ('A','B'). With no such filters, every technician on the task is loaded.
                    for (int iCounter1 = 0; iCounter1 < dsRecords.tblFilter.Count; iCounter1++)
                    {
                        if (dsRecords.tblFilter[iCounter1].sFilterType.ToString().Equals("T"))
                        {
                            lsJoin = lsJoin + string.Format("{0}{1}{0},", quote, escapeSql(dsRecords.tblFilter[iCounter1].sFilterID.ToString()), quote);
                        }
                    }

                    if (!String.IsNullOrEmpty(lsJoin))
                    {
                        sTaskTech = sTaskTech + string.Format(" AND strProviderID IN ({0}) ", lsJoin.Substring(0, lsJoin.Length - 1));
                    }

                    sSQL = string.Format("SELECT {0} FROM tblServiceTaskTech {1}", db.tblServiceTaskTech_FieldList, sTaskTech);
                    //Load all the Service Task Techs tied to this Service Task
                    if (!dr.IsClosed) dr.Close();
                    dr = db.getDataReader(dbCmd, sSQL);

                    // One tblServiceTaskTech row and one Grouping row are added for each
                    // technician assignment the query returns.
                    while (dr.Read())
                    {
                        DataSetServiceInvoice.tblServiceTaskTechRow drr = ds.tblServiceTaskTech.NewtblServiceTaskTechRow();

                        sProviderID = dr["strProviderID"].ToString();
                        lngServiceTaskTechID = long.Parse(dr["lngServiceTaskTechID"].ToString());
                        // The provider's details are loaded into tblProviders only the first time
                        // that provider ID is seen.
                        addProviders(sProviderID, ds, dbConn);
                        // dtSTime starts at DateTime.MinValue for each technician and is passed
                        // forward through each db.addTimeToDate call in the loop.
                        DateTime dtSTime = DateTime.MinValue;

                        for (int iCounter2 = 0; iCounter2 < dr.FieldCount; iCounter2++)
                        {
                            if (dr.GetName(iCounter2) == "dblAssignedTime")
                            {
                                if (dr["dblAssignedTime"].ToString() != String.Empty)
                                {
                                    dtSTime = db.addTimeToDate(System.Convert.ToDouble(dr["dblAssignedTime"]), dtSTime);
                                    drr[iCounter2] = dtSTime.ToLongTimeString();
                                    ts31 = db.getTimeSpan(System.Convert.ToDouble(dr["dblAssignedTime"]));
                                }
                            }
                            else if (dr.GetName(iCounter2) == "dblLabourStartTime")
                            {
                                if (dr["dblLabourStartTime"].ToString() != String.Empty)
                                {
                                    dtSTime = db.addTimeToDate(System.Convert.ToDouble(dr["dblLabourStartTime"]), dtSTime);
                                    drr[iCounter2] = dtSTime.ToLongTimeString();
                                }
                            }
                            else if (dr.GetName(iCounter2) == "dblLabourEndTime")
                            {
                                if (dr["dblLabourEndTime"].ToString() != String.Empty)
                                {
                                    dtSTime = db.addTimeToDate(System.Convert.ToDouble(dr["dblLabourEndTime"]), dtSTime);
                                    drr[iCounter2] = dtSTime.ToLongTimeString();
                                }
                            }
                            else if (dr.GetName(iCounter2) == "dblTravelStartTime")
                            {
                                if (dr["dblTravelStartTime"].ToString() != String.Empty)
                                {
                                    dtSTime = db.addTimeToDate(System.Convert.ToDouble(dr["dblTravelStartTime"]), dtSTime);
                                    drr[iCounter2] = dtSTime.ToLongTimeString();
                                }
                            }
                            else if (dr.GetName(iCounter2) == "dblTravelEndTime")
                            {
                                if (dr["dblTravelEndTime"].ToString() != String.Empty)
                                {
                                    dtSTime = db.addTimeToDate(System.Convert.ToDouble(dr["dblTravelEndTime"]), dtSTime);
                                    drr[iCounter2] = dtSTime.ToLongTimeString();
                                }
                            }
                            else
                            {
                                drr[iCounter2] = dr.GetValue(iCounter2);
                            }

                            iTaskID = iCounter2;
                        }

                        // iTaskID now holds the last reader ordinal, so these lines zero the three
                        // tblServiceTaskTech columns that follow the SELECT'd fields. This relies
                        // on the typed table placing three numeric columns right after them.
                        drr[iTaskID + 1] = 0;
                        drr[iTaskID + 2] = 0;
                        drr[iTaskID + 3] = 0;
                        drr["dblMileageCharge"] = dbMileageCharged;
                        drr["DaysTechAvailable"] = dDaysTechAvailable < 0 ? 0 : dDaysTechAvailable;
                        // Task-level values are repeated on each technician row so the XML carries
                        // the PM flag and rate IDs per technician.
                        drr["PMPerformed"] = bIsPMPerformed;
                        drr["LabourRate"] = sLabourRateID;
                        drr["TravelRate"] = sTravelRateID;

                        ds.tblServiceTaskTech.AddtblServiceTaskTechRow(drr);

                        //Make a grouping by Tech
                        DataSetServiceInvoice.GroupingRow drTech = ds.Grouping.NewGroupingRow();
                        // Grouping holds one row per technician on the task. ProviderName comes
                        // from its own scalar lookup rather than from tblProviders.
                        drTech["TaskID"] = lngServiceTaskID;
                        drTech["ProviderID"] = sProviderID;
                        drTech["ProviderName"] = db.getDataField2(string.Format("SELECT ProviderName FROM tblProviders WHERE ProviderID='{0}'", escapeSql(sProviderID)));
                        drTech["lngServiceTaskTechID"] = lngServiceTaskTechID;
                        ds.Grouping.AddGroupingRow(drTech);
                    } //end while(dr.Read())

                    //Check to see if any Invoices were generated
                    if (!String.IsNullOrEmpty(sInvNumber))
                    {
                        // The format arguments are swapped in the string: {1} is the invoice field
                        // list and {0} the escaped invoice number. The RIGHT JOIN keeps an invoice
                        // whose currency is missing.
                        sSQL = string.Format("SELECT {1}, tblInvoice.sCreatedUser FROM tblCurrency RIGHT JOIN tblInvoice ON tblCurrency.lngCurrencyID = tblInvoice.lngCurrencyID WHERE (((tblInvoice.strInvoiceNumber)='{0}'))", escapeSql(sInvNumber), db.tblInvoice_FieldList);
                        if (!dr.IsClosed) dr.Close();
                        dr = db.getDataReader(dbCmd, sSQL);

                        while (dr.Read())
                        {
                            // Non-empty SEID and SECID values on the invoice overwrite those taken
                            // from the task.
                            if (dr["lngSEID"].ToString() != String.Empty)
                            {
                                iSEID = System.Convert.ToInt32(dr["lngSEID"].ToString());
                            }
                            if (dr["lngSECID"].ToString() != String.Empty)
                            {
                                iSECID = System.Convert.ToInt32(dr["lngSECID"].ToString());
                            }

                            DataSetServiceInvoice.tblInvoiceRow drI = ds.tblInvoice.NewtblInvoiceRow();
                            // Copied by ordinal, so tblInvoice must follow the SELECT's column
                            // order. The derived columns set below are filled by name.
                            for (int iFieldCount = 0; iFieldCount < dr.FieldCount; iFieldCount++)
                            {
                                drI[iFieldCount] = dr.GetValue(iFieldCount);
                            } //end for(iFieldCount = 0;..)
                            // Consolidated number, sales-order date and transaction-type fields
                            // are each filled only when the invoice has the matching key, each by
                            // its own scalar query.
                            if (dr["lngConsolidateID"].ToString() != "")
                                drI["ConsolidatedInvoiceNumber"] = db.getDataField2(string.Format("SELECT strConsolidateNumber FROM tblInvoiceConsolidated WHERE (lngConsolidateID = {0})",dr["lngConsolidateID"].ToString()));
                            if (dr["strSalesOrderNumber"].ToString() != "")
                                drI["SalesOrderDate"] = Convert.ToDateTime(db.getDataField2(string.Format("SELECT dtmDate FROM tblSalesOrder WHERE (strSalesOrderNumber = '{0}')", escapeSql(dr["strSalesOrderNumber"].ToString()))));
                            if (dr["lngTransactionTypeID"].ToString() != "")
                            {
                                drI["sGroupType"] = db.getDataField2(string.Format("SELECT tblTransactionTypes.sType FROM tblTransactionTypes WHERE (((tblTransactionTypes.lngTransactionTypeID)={0}))", dr["lngTransactionTypeID"]));
                                drI["sGroupTypeDesc"] = db.getDataField2(string.Format("SELECT tblTransactionTypes.strDescription FROM tblTransactionTypes WHERE (((tblTransactionTypes.lngTransactionTypeID)={0}))", dr["lngTransactionTypeID"]));
                            }
                            ds.tblInvoice.AddtblInvoiceRow(drI);
                        } //end while(dr.Read())
                        dr.Close();

                        //Line Items
                        sSQL = "SELECT tblInvoiceLineItem.lngLineNumber, tblInvoiceLineItem.strInvoiceNumber, tblInvoiceLineItem.strItemNumber, tblInvoiceLineItemDetail.dblQuantity, tblInvoiceLineItem.dblQuantityOrdered, tblInvoiceLineItem.strUnit, tblInvoiceLineItemDetail.strSerialNumber, tblInvoiceLineItem.dblQS, tblInvoiceLineItem.strDescription, tblInvoiceLineItem.dblDiscount, tblInvoiceLineItemDetail.dblPrice, tblInvoiceLineItemDetail.dblPriceConverted, ";
                        sSQL = sSQL + " tblInvoiceLineItem.dblTax, tblInvoiceLineItem.ysnContract, tblInvoiceLineItemDetail.strWarehouseID, tblInvoiceLineItem.ysnShowAmount, tblInvoiceLineItem.ysnSerialized, tblInvoiceLineItem.lngSEID, tblCategory.Name AS Category, tblInvoiceLineItemDetail.dblCost FROM tblInvoiceLineItem LEFT OUTER JOIN ";
                        sSQL = sSQL + "            tblInvoiceLineItemDetail ON tblInvoiceLineItem.lngLineNumber = tblInvoiceLineItemDetail.lngLineNumber LEFT OUTER JOIN tblInventory LEFT OUTER JOIN tblCategory ON tblInventory.CategoryID = tblCategory.CategoryID ON tblInvoiceLineItem.strItemNumber = tblInventory.ItemNumber ";
                        sSQL = sSQL + string.Format("WHERE ((tblInvoiceLineItem.strInvoiceNumber='{0}'))", escapeSql(sInvNumber));
                        dr = db.getDataReader(dbCmd, sSQL);

                        while (dr.Read())
                        {
                            DataSetServiceInvoice.tblInvoiceLineItemRow drIL = ds.tblInvoiceLineItem.NewtblInvoiceLineItemRow();
                            for (int iFieldCount = 0; iFieldCount < dr.FieldCount; iFieldCount++)
                            {
                                drIL[iFieldCount] = dr.GetValue(iFieldCount);
                            }

                            try
                            {
                                // Counts the technician rows already loaded for this task. For
                                // example, with two technicians, every line item of the invoice
                                // gets NumberTechs = 2. If Compute or the conversion fails, the
                                // empty catch leaves the column at its default.
                                drIL["NumberTechs"] = System.Convert.ToInt32(ds.tblServiceTaskTech.Compute("COUNT(lngServiceTaskTechID)", string.Format("lngServiceTaskID={0}", lngServiceTaskID)));
                            }
                            catch 
                            { 
                            }

                            ds.tblInvoiceLineItem.AddtblInvoiceLineItemRow(drIL);
                        } //end while(dr.Read())
                        dr.Close();
                    }//end if (sInvNumber != string.empty){//Line Items

                    // Closing an already closed OleDbDataReader has no effect, so this is harmless
                    // when the invoice branch already closed it.
                    dr.Close();
                    iTaskID = 0;
                }
                catch (ConstraintException liErr)
                {
                    dr.Close();
                }
                catch (Exception liErr)
                {
                    // sSQL holds the most recently built query, which may differ from the
                    // statement that failed, such as a scalar lookup or a row add.
                    Program.WriteError(string.Format("ServiceInvoice.doXML{0}\r\n SQL = {1}", liErr.Message,sSQL));
                    // dr is null only if the failure happened before the first reader was opened.
                    if (dr != null) dr.Close();
                }
            }

            // tblMiscellaneous columns 0 to 3 receive aging date, start date, end date and labour
            // burden. This block is outside the per-record try, so a value that fails to convert,
            // such as a labour burden of "12.5" for ToInt64, throws out of the method before the
            // file is written.
            if (dsRecords.tblSettings.Rows.Count > 0) 
            {
                DataSetServiceInvoice.tblMiscellaneousRow drI = ds.tblMiscellaneous.NewtblMiscellaneousRow();

                if (!String.IsNullOrEmpty(dsRecords.tblSettings[0].agingdate))
                {
                    drI[0] = Convert.ToDateTime(dsRecords.tblSettings[0].agingdate);
                }

                if (!String.IsNullOrEmpty(dsRecords.tblSettings[0].startdate))
                {
                    drI[1] = Convert.ToDateTime(dsRecords.tblSettings[0].startdate);
                }

                if (!String.IsNullOrEmpty(dsRecords.tblSettings[0].enddate))
                {
                    drI[2] = Convert.ToDateTime(dsRecords.tblSettings[0].enddate);
                }

                if (!String.IsNullOrEmpty(dsRecords.tblSettings[0].laborburden))
                {
                    drI[3] = System.Convert.ToInt64(dsRecords.tblSettings[0].laborburden);
                }

                ds.tblMiscellaneous.AddtblMiscellaneousRow(drI);
            }
            else
            {
            }

            if (ds == null)
            {
                return;
            }
            else
            {
                string path = System.IO.Path.GetDirectoryName(Assembly.GetAssembly(typeof(Program)).CodeBase).Remove(0, 6);

                // With no listening folder configured, the output goes beside the executable.
                if (Program.sListeningFolder == String.Empty || Program.sListeningFolder == null)
                {
                    Program.sListeningFolder = path;
                }

                // A blank name or one left as "dashboardInventory" becomes "dashboardService". The
                // result is, for example, C:\app\bin\dashboardService.xml.
                if (Program.sSharedFileName == String.Empty || Program.sSharedFileName == null || Program.sSharedFileName == "dashboardInventory")
                {
                    Program.sSharedFileName = "dashboardService";
                }

                // FileMode.Create replaces any existing file of that name.
                using (FileStream fs = new FileStream(string.Format("{0}{1}.xml", Program.sListeningFolder + "\\", Program.sSharedFileName), FileMode.Create))
                {
                    // WriteSchema embeds the typed dataset's schema, so a reader can rebuild the
                    // tables and column types from the file alone.
                    ds.WriteXml(fs, XmlWriteMode.WriteSchema);
                }
                dbConn.Dispose();
                dbCmd.Dispose();
                ds.Dispose();
            }
        }
        /// <summary>
        /// Looks up the provider in the local tblProviders first, so each provider is queried at
        /// most once per run. Query errors are logged and swallowed, so the caller's technician row
        /// is still added.
        /// </summary>
        private static void addProviders(string sProviderID, DataSetServiceInvoice ds, OleDbConnection dbConn)
        {
            // DataTable filter expressions also escape a quote by doubling it, so escapeSql serves
            // here as well as in SQL.
            DataRow[] dsResults = ds.tblProviders.Select(string.Format("ProviderID='{0}'", escapeSql(sProviderID)));
            if (dsResults.Length == 0)
            {
                // A new command on the shared connection, disposed after the provider rows are
                // read.
                OleDbCommand dbCmd = new OleDbCommand();
                dbCmd.Connection = dbConn;
                string lsSQL;

                try
                {
                    // tblProviders must list the provider field list's columns first and the zone
                    // description last, matching this SELECT for the ordinal copy.
                    lsSQL = string.Format("SELECT {1} , tblZone.strDescription FROM tblProviders LEFT JOIN tblZone ON tblProviders.strZoneID = tblZone.strZoneID WHERE (((tblProviders.ProviderID)='{0}'))", escapeSql(sProviderID), db.tblProvider_FieldList);

                    OleDbDataReader dr = db.getDataReader(dbCmd, lsSQL);
                    while (dr.Read())
                    {
                        DataSetServiceInvoice.tblProvidersRow dr1 = ds.tblProviders.NewtblProvidersRow();
                        for (int iLooper = 0; iLooper < dr.FieldCount; iLooper++)
                        {
                            dr1[iLooper] = dr.GetValue(iLooper);
                        }
                        ds.tblProviders.AddtblProvidersRow(dr1);
                    }//end while (dr.Read())
                    dr.Close();
                    dbCmd.Dispose();
                }
                catch (Exception liErr)
                {
                    Program.WriteError(string.Format("ServiceInvoice.addProviders {0}",liErr.Message));
                }
            }
        }
        /// <summary>
        /// Doubles each single quote for use inside a quoted literal: O'Neil becomes O''Neil. A
        /// null input is returned as null.
        /// </summary>
        private static string escapeSql(string sValue)
        {
            return sValue == null ? sValue : sValue.Replace("'", "''");
        }
    } //end of class
} //end of namespace
