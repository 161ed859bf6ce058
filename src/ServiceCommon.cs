/*
 * Builds a service report dataset from a list of service task IDs and writes it, with its schema,
 * to an XML file. doXML_withFilter walks each task ID in dsRecords.tblRecords over one shared
 * OleDb connection. It copies the task, its request, customer, equipment, parts, invoice total,
 * technician assignments and weight kits into a DataSetServiceTechDetails, and calls private
 * helpers for travel, labour, provider and day-off data per assignment. After the loop,
 * sFunctionName chooses one post-processing step that reads the filled tables, and the result goes
 * to a file named from Program settings. CalcBilledDollars stands apart and prices hours from a
 * labour rate row on its own connection.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.OleDb;
using System.Windows.Forms;
using System.IO;
using System.Reflection;
using System.Data;






namespace ZenriLia
{
    /// <summary>
    /// Has only static methods and no fields, so each call gets its data through parameters, the
    /// Program settings it reads and the db members it calls.
    /// </summary>
    public class ServiceCommon
    {


        /// <summary>
        /// lngDateRangeField 12 adds a labour date range; dsRecords supplies the task IDs in
        /// tblRecords, the first settings row and the provider filters; lngExtendedCheck picks how
        /// response and completion times are measured; sFunctionName turns on optional parts,
        /// sometimes by substring and sometimes by exact name. The _NUMDAYS count reads
        /// tblSettings[0] before the loop, outside any try, so that name needs a settings row.
        /// </summary>
        public static void doXML_withFilter(int lngDateRangeField, DataSetStandardReport dsRecords, int lngExtendedCheck, string sFunctionName)
        {

            // These locals live for the whole run. The loop resets only some of them per task, so
            // the others keep the last value an earlier task gave them until their own query
            // assigns them again.
            string sSQL = "";
            long lngID1 = 0;
            int lngServiceRequestID = 0;
            int lngSEID = 0;
            int lngSECID = 0;
            int intNumRecords = 0;
            long lngServiceTaskTechID = 0;
            double dblStdLaborRate = 4770;
            int intCounter = 0;
            string sProviderID = "";
            string sTaskType = "";
            double dblMileageCharge = 0;
            double dblLabourSurcharge = 0;
            double dblTravelSurcharge = 0;
            string sCustomerID = "";
            string sLabourRate = "";
            string sTravelRate = "";
            string sInvoiceNumber = "";
            string sSTFunctionName = "";
            double dblBilledDollars = 0;
            bool bPMPerformed = false;
            DateTime dtmSLAStart = new DateTime();
            string sSLATime = "";
            DateTime dtmEnd = new DateTime();
            DateTime dtmServiceRequestStartDate = DateTime.Now;
            DateTime dtmServiceTaskCreatedDate = DateTime.Now;
            DateTime dtmServiceTaskStartDate = DateTime.Now;
            TimeSpan tTaskTime = new TimeSpan(0, 0, 0);
            TimeSpan tStartTime = new TimeSpan(0, 0, 0);
            DateTime dtmServiceRequestStartDateTime = DateTime.Now;
            TimeSpan tRequestTime = new TimeSpan(0, 0, 0);
            TimeSpan tRequestStartTime = new TimeSpan(0, 0, 0);
            TimeSpan tLengthOfCalc = new TimeSpan(0, 0, 0);
            DateTime dtmServiceTaskStartDateTime = DateTime.Now;
            string sCharacter = "";
            double dblDOffDays = 0;

            double dblBilledLabourHours = 0;
            double dblBilledTravelHours = 0;


            // Picks the delimiter placed around the two settings dates in the labour date-range
            // clause built for lngDateRangeField 12: "#" when db.iDatabaseType is 1, a single
            // quote for any other value. The other date literals in this file are written between
            // single quotes whatever this value is.
            if (db.iDatabaseType == 1)
            {
                sCharacter = "#";
            }
            else
            {
                sCharacter = "'";
            }

            // dsRecords1 collects every table that ends up in the XML file. All tasks share it, so
            // rows added by earlier tasks are visible to later Select and Compute calls, such as
            // the tblTaskMCMN duplicate check and the provider check in addProviders.
            DataSetServiceTechDetails dsRecords1 = new DataSetServiceTechDetails();
            // One connection is opened for the whole run and passed to every helper that needs its
            // own reader. myDBCommand11 is reused for each query in this method, which is why the
            // reader on it is closed before each new db.getDataReader call.
            OleDbConnection myDBConnection11 = new OleDbConnection(db.ConnectionString);
            myDBConnection11.Open();
            OleDbCommand myDBCommand11 = new OleDbCommand();
            myDBCommand11.Connection = myDBConnection11;
            OleDbDataReader myRecords1 = null;
            // Read once before the loop and compared with "3123" for every assignment row to
            // decide whether the two TechResponseTime columns are filled.
            string sLinkID = db.getDataField2("SELECT lngIdentifier FROM tblMillennium");

            // Utils.SetupWorkWeek is called with the command before Utils.getNumberOfWorkDays and
            // before calculateDaysOff calls Utils.isWorkingDate, so that order holds for every
            // run.
            Utils.SetupWorkWeek(myDBCommand11);
            // _NUMDAYS is matched as a substring, so any function name containing it fills
            // intNumRecords. Without it intNumRecords stays 0, and DaysTechAvailable, which is
            // floored at 0, comes out as 0 for every assignment.
            if (sFunctionName.Contains("_NUMDAYS"))
            {
                intNumRecords = Utils.getNumberOfWorkDays(Convert.ToDateTime(dsRecords.tblSettings[0].startdate.ToString()), Convert.ToDateTime(dsRecords.tblSettings[0].enddate.ToString()));
            }


            // db.getTask_FieldList is called before db.tblTask_FieldList is read into the query
            // text. The request, equipment, assignment, time and provider field lists further down
            // follow the same call-then-read order.
            db.getTask_FieldList();
            // Each row of tblRecords gives one task ID. An exception inside the try for one task
            // goes to the catch blocks at the end of the loop body, and rows that task had already
            // added to dsRecords1 stay in place.
            for (int intRecord = 0; intRecord < dsRecords.tblRecords.Count; intRecord++)
            {
                try
                {
                    // Here sLinkID is the tblRecords column holding the task ID; long.Parse throws
                    // for a blank or non-numeric value, which sends control to the catch blocks at
                    // the end of the loop body.
                    lngID1 = long.Parse(dsRecords.tblRecords[intRecord].sLinkID.ToString());
                    // Per-task reset. Values not listed here, such as sCustomerID, sInvoiceNumber,
                    // dblBilledDollars and dblMileageCharge, change only when their own queries
                    // assign them.
                    dblStdLaborRate = 0;
                    intCounter = 0;
                    sSLATime = "";
                    dtmEnd = DateTime.MinValue;
                    dblBilledTravelHours = 0;
                    dblBilledLabourHours = 0;
                    int lngResolutionCodeID = 0;
                    string sResolutionCode = "";
                    sProviderID = "";
                    lngSEID = 0;
                    lngSECID = 0;



                    // The task query appends fixed columns after db.tblTask_FieldList; TaskLabHrs
                    // and TravLabHrs always come back as 0. The loop below copies reader columns
                    // into arrNewRow8 by ordinal, so tblServiceTask must list its columns in this
                    // same order, followed directly by the column that receives dblStdLaborRate.
                    sSQL = "SELECT " + db.tblTask_FieldList + ", " +
                      " tblServiceTaskType.strServiceCode, tblPriorityCodes.PriorityDescription, tblPriorityCodes.StdCompletion, 0 AS TaskLabHrs, 0 AS TravLabHrs, tblServiceEquipmentMeterReading.lngMeterReading, tblServiceEquipmentMeterReading.dtmReadingDate, tblServiceTaskRescheduleType.strDescription, tblServiceStatus.sStatusName, tblResolutionCodes.strResolutionCode, tblResolutionCodes.strDescription ";

                    // tblPriorityCodes and tblServiceTaskType are inner joins, so a task with no
                    // matching priority or task type returns no row. The reschedule type, meter
                    // reading, status and resolution code are left joins and come back null when
                    // absent. If a task had several meter readings, several rows would return and
                    // only the first is read.
                    sSQL = sSQL + " FROM ((tblPriorityCodes INNER JOIN (tblServiceTaskType INNER JOIN ((tblServiceTask LEFT JOIN tblServiceTaskRescheduleType ON tblServiceTask.lngRescheduleTypeID = tblServiceTaskRescheduleType.lngRescheduleTypeID) LEFT JOIN tblServiceEquipmentMeterReading ON tblServiceTask.lngServiceTaskID = tblServiceEquipmentMeterReading.lngServiceTaskID) ON tblServiceTaskType.lngServiceTaskTypeID = tblServiceTask.lngServiceTaskTypeID) ON tblPriorityCodes.PriorityID = tblServiceTask.lngPriorityID) LEFT JOIN tblServiceStatus ON tblServiceTask.lngServiceStatusID = tblServiceStatus.lngID) LEFT JOIN tblResolutionCodes ON tblServiceTask.lngResolutionCodeID = tblResolutionCodes.lngResolutionCodeID ";
                    sSQL = sSQL + "WHERE tblServiceTask.lngServiceTaskID = " + lngID1 + "";

                    // A single Read is made because the task ID is expected to match one row;
                    // HasRows is tested after the Read and is true whenever the query produced a
                    // row.
                    myRecords1 = db.getDataReader(myDBCommand11, sSQL);
                    myRecords1.Read();
                    if (myRecords1.HasRows)
                    {
                        DataSetServiceTechDetails.tblServiceTaskRow arrNewRow8 = dsRecords1.tblServiceTask.NewtblServiceTaskRow();
                        // When the created date is null, dtmServiceTaskCreatedDate keeps its
                        // previous value, which on the first task is the moment the method
                        // started.
                        if (myRecords1["dtmServiceTaskCreatedDate"] != DBNull.Value)
                        {
                            dtmServiceTaskCreatedDate = Convert.ToDateTime(myRecords1["dtmServiceTaskCreatedDate"].ToString());
                        }

                        // dtmSLAStart is the SLA deadline: created date plus the created time as a
                        // TimeSpan, plus StdCompletion hours, plus dblPendingMins minutes. If
                        // db.getTimeSpan yields 09:00, StdCompletion is 4 and dblPendingMins is
                        // 30, the deadline is 13:30 on the created date. When the created time is
                        // blank this block is skipped and dtmSLAStart keeps its earlier value.
                        if (!string.IsNullOrEmpty(myRecords1["dblServiceTaskCreatedTime"].ToString()))
                        {
                            dtmServiceRequestStartDateTime = db.addTimeToDate(Convert.ToDouble(myRecords1["dblServiceTaskCreatedTime"]), dtmServiceRequestStartDateTime);
                            tRequestTime = db.getTimeSpan(Convert.ToDouble(myRecords1["dblServiceTaskCreatedTime"]));
                            dtmSLAStart = dtmServiceTaskCreatedDate + tRequestTime;
                            if (!string.IsNullOrEmpty(myRecords1["StdCompletion"].ToString()))
                            {
                                dtmSLAStart = dtmSLAStart.AddHours(Convert.ToDouble(myRecords1["StdCompletion"]));
                            }
                            if (!string.IsNullOrEmpty(myRecords1["dblPendingMins"].ToString()))
                            {
                                dtmSLAStart = dtmSLAStart.AddMinutes(Convert.ToDouble(myRecords1["dblPendingMins"]));
                            }

                        }


                        // lngServiceRequestID, ysnPMPerformed and the two surcharges are converted
                        // without a null test, so a null in any of them throws and the task goes
                        // to the general catch.
                        lngServiceRequestID = Convert.ToInt32(myRecords1["lngServiceRequestID"].ToString());
                        sTaskType = myRecords1["strServiceCode"].ToString();
                        sLabourRate = myRecords1["strLabourRateID"].ToString();
                        sTravelRate = myRecords1["strTravelRateID"].ToString();
                        bPMPerformed = Convert.ToBoolean(myRecords1["ysnPMPerformed"]);
                        // The resolution code, equipment and contract IDs are optional: empty
                        // values leave lngResolutionCodeID, lngSEID and lngSECID at 0, and 0 is
                        // what the equipment query and the mileage rules below treat as absent.
                        if (!String.IsNullOrEmpty(myRecords1["lngResolutionCodeID"].ToString()))
                        {
                            lngResolutionCodeID = Convert.ToInt32(myRecords1["lngResolutionCodeID"]);
                        }
                        sResolutionCode = myRecords1["strResolutionCode"].ToString();
                        dblLabourSurcharge = Convert.ToDouble(myRecords1["dblLabourSurcharge"]);
                        dblTravelSurcharge = Convert.ToDouble(myRecords1["dblTravelSurcharge"]);
                        if (!String.IsNullOrEmpty(myRecords1["lngSEID"].ToString()))
                        {
                            lngSEID = Convert.ToInt32(myRecords1["lngSEID"].ToString()); ;
                        }
                        if (!String.IsNullOrEmpty(myRecords1["lngSECID"].ToString()))
                        {
                            lngSECID = Convert.ToInt32(myRecords1["lngSECID"].ToString()); ;
                        }

                        // Copies every reader column into the new row by position. Four time
                        // columns and dblPendingMins are converted; all others are copied as read.
                        // intCounter ends as the last column index so that the slot after it can
                        // be filled below.
                        for (int i = 0; i < myRecords1.FieldCount; i++)
                        {

                            // These two are read by column name rather than by i. The invoice
                            // number later selects the tblInvoice row and the bonus table entry;
                            // the task start date feeds the response-time calculations.
                            sInvoiceNumber = myRecords1["strInvoiceNumber"].ToString();



                            if (myRecords1["dtmServiceTaskStartDate"] != DBNull.Value)
                            {
                                dtmServiceTaskStartDate = Convert.ToDateTime(myRecords1["dtmServiceTaskStartDate"].ToString());
                            }
                            // Time columns are stored in the row as the ToLongTimeString text of
                            // the date returned by db.addTimeToDate, not as the raw number; a
                            // blank time leaves that cell unset.
                            if (myRecords1.GetName(i) == "dblServiceTaskCreatedTime")
                            {
                                if (!String.IsNullOrEmpty(myRecords1["dblServiceTaskCreatedTime"].ToString()))
                                {
                                    dtmServiceRequestStartDateTime = db.addTimeToDate(Convert.ToDouble(myRecords1["dblServiceTaskCreatedTime"]), dtmServiceRequestStartDateTime);
                                    arrNewRow8[i] = dtmServiceRequestStartDateTime.ToLongTimeString();
                                }
                            }
                            else if (myRecords1.GetName(i) == "dblServiceTaskStartTime")
                            {
                                if (!String.IsNullOrEmpty(myRecords1["dblServiceTaskStartTime"].ToString()))
                                {
                                    dtmServiceRequestStartDateTime = db.addTimeToDate(Convert.ToDouble(myRecords1["dblServiceTaskStartTime"]), dtmServiceRequestStartDateTime);
                                    arrNewRow8[i] = dtmServiceRequestStartDateTime.ToLongTimeString();
                                    // tStartTime keeps the task start time as a TimeSpan for the
                                    // response-time calculations that run after the assignment
                                    // loop.
                                    tStartTime = db.getTimeSpan(Convert.ToDouble(myRecords1["dblServiceTaskStartTime"]));
                                }
                            }
                            else if (myRecords1.GetName(i) == "dblServiceTaskEndTime")
                            {
                                if (!String.IsNullOrEmpty(myRecords1["dblServiceTaskEndTime"].ToString()))
                                {

                                    // tLengthOfCalc keeps the end time as a TimeSpan; it is paired
                                    // with dtmEnd.Date in the completion-difference calls to
                                    // Utils.MILL_CalculateResponseTime.
                                    tLengthOfCalc = db.getTimeSpan(Convert.ToDouble(myRecords1["dblServiceTaskEndTime"]));
                                    dtmServiceRequestStartDateTime = db.addTimeToDate(Convert.ToDouble(myRecords1["dblServiceTaskEndTime"]), dtmServiceRequestStartDateTime);
                                    arrNewRow8[i] = dtmServiceRequestStartDateTime.ToLongTimeString();
                                }
                            }
                            else if (myRecords1.GetName(i) == "dblServiceTaskScheduledTime")
                            {
                                if (!String.IsNullOrEmpty(myRecords1["dblServiceTaskScheduledTime"].ToString()))
                                {
                                    dtmServiceRequestStartDateTime = db.addTimeToDate(Convert.ToDouble(myRecords1["dblServiceTaskScheduledTime"]), dtmServiceRequestStartDateTime);
                                    arrNewRow8[i] = dtmServiceRequestStartDateTime.ToLongTimeString();
                                }
                            }
                            else if (myRecords1.GetName(i) == "dblPendingMins")
                            {
                                if (!String.IsNullOrEmpty(myRecords1["dblPendingMins"].ToString()))
                                {
                                    // Pending minutes are stored as hours, so 90 minutes becomes
                                    // 1.5.
                                    arrNewRow8[i] = Convert.ToDouble(myRecords1["dblPendingMins"]) / 60;
                                }
                            }
                            else
                            {
                                arrNewRow8[i] = myRecords1.GetValue(i);
                            }
                            intCounter = i;
                        }

                        // dtmEnd is the end date plus end time, and span is the deadline minus
                        // dtmEnd, so a positive span means the task ended before the deadline.
                        // Hours are truncated toward zero and minutes rounded away from zero, with
                        // the sign kept only on the hours. A deadline of 13:30 and an end at 11:15
                        // give "2 hrs, 15 mins"; an end at 15:45 gives "-2 hrs, 15 mins".
                        if (!(myRecords1["dtmServiceTaskEndDate"] == DBNull.Value))
                        {
                            dtmEnd = Convert.ToDateTime(myRecords1["dtmServiceTaskEndDate"].ToString());
                            dtmEnd = db.addTimeToDate(Convert.ToDouble(myRecords1["dblServiceTaskEndTime"]), dtmEnd);

                            TimeSpan span = dtmSLAStart - dtmEnd;
                            double hours = Math.Truncate(span.TotalHours);
                            double mins = Math.Round((span.TotalHours - hours) * 60, MidpointRounding.AwayFromZero);
                            sSLATime = String.Format("{0} hrs, {1} mins", hours, Math.Abs(mins));
                        }



                        // The first slot after the reader's columns gets dblStdLaborRate, which is
                        // 0 here because it is reset at the start of every task. The named columns
                        // that follow are addressed by name, so their position does not matter.
                        arrNewRow8[intCounter + 1] = dblStdLaborRate;
                        // iNumWorkDays carries the same count for every task of the run.
                        arrNewRow8["iNumWorkDays"] = intNumRecords;
                        arrNewRow8["dtmSLA"] = dtmSLAStart;
                        arrNewRow8["sSLAToEnd"] = sSLATime;


                        // _MECHA is a substring test. With it, sText1 to sText3 take the task's
                        // user fields labelled 'issue 1' to 'issue 3'; without it, sText1 is set
                        // later to the equipment model text.
                        if (sFunctionName.Contains("_MECHA"))
                        {
                            sSTFunctionName = "SELECT strValue FROM tblServiceTaskUserFields WHERE strLabel = 'issue 1' AND lngTaskID=";
                            arrNewRow8["sText1"] = db.getDataField2(sSTFunctionName + lngID1 + "");
                            sSTFunctionName = "SELECT strValue FROM tblServiceTaskUserFields WHERE strLabel = 'issue 2' AND lngTaskID=";
                            arrNewRow8["sText2"] = db.getDataField2(sSTFunctionName + lngID1 + "");
                            sSTFunctionName = "SELECT strValue FROM tblServiceTaskUserFields WHERE strLabel = 'issue 3' AND lngTaskID=";
                            arrNewRow8["sText3"] = db.getDataField2(sSTFunctionName + lngID1 + "");
                        }

                        // The task row is added before the request, customer and equipment
                        // queries, because the customer link and the hours totals later find and
                        // change this row in tblServiceTask.
                        dsRecords1.tblServiceTask.AddtblServiceTaskRow(arrNewRow8);
                    }

                    // Closing here frees myDBCommand11 for the request query; it runs whether or
                    // not the task query found a row.
                    intCounter = 0;
                    myRecords1.Close();

                    //start of service request table (PARENT TABLE)
                    try
                    {
                        // Name is FirstName and LastName joined by a space. tblRequester is the
                        // outer side of the right join, so a request with no requester still
                        // returns a row, with null name, email and phone.
                        db.getServiceRequest_FieldList();
                        sSQL = "SELECT " + db.tblServiceRequest_FieldList + ", tblServiceRequestType.strServiceCode, (FirstName + ' ' + LastName) AS Name, strRequesterEmail, Phone ";
                        sSQL = sSQL + "FROM tblRequester RIGHT JOIN (tblServiceRequestType INNER JOIN tblServiceRequest ON tblServiceRequestType.lngServiceRequestTypeID = tblServiceRequest.lngServiceRequestTypeID) ON tblRequester.RequesterID = tblServiceRequest.lngRequesterID ";
                        sSQL = sSQL + "WHERE (((tblServiceRequest.lngServiceRequestID)=" + lngServiceRequestID + "))";

                        if (!myRecords1.IsClosed)
                        {
                            myRecords1.Close();
                        }
                        myRecords1 = db.getDataReader(myDBCommand11, sSQL);
                        myRecords1.Read();
                        if (myRecords1.HasRows)
                        {
                            DataSetServiceTechDetails.tblServiceRequestRow arrNewRow1 = dsRecords1.tblServiceRequest.NewtblServiceRequestRow();
                            // sCustomerID is taken before the row is added, so the customer query
                            // below still has it even when adding the request row raises a
                            // ConstraintException.
                            sCustomerID = myRecords1["strShipTo"].ToString();

                            if (myRecords1["dtmServiceRequestStartDate"] != DBNull.Value)
                            {
                                dtmServiceRequestStartDate = Convert.ToDateTime(myRecords1["dtmServiceRequestStartDate"].ToString());
                            }

                            // tRequestStartTime is used when lngExtendedCheck is 4 or 5, for the
                            // request-based response time and, with 5, for getDownTime.
                            if (!String.IsNullOrEmpty(myRecords1["dblServiceRequestStartTime"].ToString()))
                            {
                                dtmServiceRequestStartDateTime = db.addTimeToDate(Convert.ToDouble(myRecords1["dblServiceRequestStartTime"]), dtmServiceRequestStartDateTime);
                                tRequestStartTime = db.getTimeSpan(Convert.ToDouble(myRecords1["dblServiceRequestStartTime"]));
                            }
                            // Same ordinal copy as the task row, so tblServiceRequest must list
                            // its columns in the query's order; only the request start and end
                            // times are turned into time text.
                            for (int i = 0; i < myRecords1.FieldCount; i++)
                            {

                                if (myRecords1.GetName(i) == "dblServiceRequestEndTime")
                                {
                                    if (!String.IsNullOrEmpty(myRecords1["dblServiceRequestEndTime"].ToString()))
                                    {
                                        dtmServiceRequestStartDateTime = db.addTimeToDate(Convert.ToDouble(myRecords1["dblServiceRequestEndTime"]), dtmServiceRequestStartDateTime);
                                        arrNewRow1[i] = dtmServiceRequestStartDateTime.ToLongTimeString();
                                    }
                                }

                                else if (myRecords1.GetName(i) == "dblServiceRequestStartTime")
                                {
                                    if (!String.IsNullOrEmpty(myRecords1["dblServiceRequestStartTime"].ToString()))
                                    {
                                        dtmServiceRequestStartDateTime = db.addTimeToDate(Convert.ToDouble(myRecords1["dblServiceRequestStartTime"]), dtmServiceRequestStartDateTime);
                                        arrNewRow1[i] = dtmServiceRequestStartDateTime.ToLongTimeString();
                                    }
                                }
                                else
                                {
                                    arrNewRow1[i] = myRecords1.GetValue(i);
                                }

                            }
                            dsRecords1.tblServiceRequest.AddtblServiceRequestRow(arrNewRow1);

                        }
                        myRecords1.Close();
                    }
                    catch (System.Data.ConstraintException)
                    {
                        // A ConstraintException from adding the request row is absorbed after the
                        // reader is closed, so the task still gets its customer, equipment and
                        // assignment data.
                        myRecords1.Close();
                    }

                    //end of service request table

                    //get customer details
                    try
                    {
                        // Customer columns are listed by name and copied by ordinal, so
                        // tblCustomers in the dataset must keep this order with strRegionName
                        // last. The left join keeps a customer with no region, and sqlText doubles
                        // any single quote in sCustomerID.
                        sSQL = "SELECT tblCustomers.CustomerID, tblCustomers.CompanyName, tblCustomers.TypeofCustomer, tblCustomers.Address1, tblCustomers.Address2, tblCustomers.City, tblCustomers.ZipCode, tblCustomers.Country, tblCustomers.strRegionID, tblCustomers.EMail, tblCustomers.TaxGroupID, tblCustomers.DiscountPercent, tblCustomers.Active, tblCustomers.QtyPricing, tblCustomers.PriceID, ";
                        sSQL = sSQL + "tblCustomers.Comments, tblCustomers.ysnCreditHold, tblCustomers.strHeldBy, tblCustomers.dtmHeldDate, tblCustomers.strDefaultPaymentTerm, tblCustomers.Phone, tblCustomers.Fax, tblCustomers.OtherPhone, tblCustomers.ysnModified, tblCustomers.CreditLimit, tblCustomers.ysnSometimesBillto, tblCustomers.strAttention, tblCustomers.intLabourSurchargeFlag, tblCustomers.intTravelSurchargeFlag, tblCustomers.dblLabourSurcharge, ";
                        sSQL = sSQL + "tblCustomers.dblTravelSurcharge, tblCustomers.strPhoneNumber, tblCustomers.strFaxNumber, tblCustomers.ysnExported, tblCustomers.State, tblCustomers.strSalesperson, tblCustomers.sCustomerPassword, tblCustomers.ysnWebActive, tblCustomers.lngPaymentTypeID, tblCustomers.intBillingMethod, tblCustomers.intLongDistance, tblCustomers.ysnProspect, tblCustomers.dtmStartDate, tblCustomers.strWebsite, tblCustomers.lngCurrencyID, tblCustomers.ysnVIP, tblRegion.strRegionName FROM tblCustomers LEFT OUTER JOIN tblRegion ON tblCustomers.strRegionID = tblRegion.strRegionID ";
                        sSQL = sSQL + "WHERE (((tblCustomers.CustomerID)='" + sqlText(sCustomerID) + "'))";

                        if (!myRecords1.IsClosed)
                        {
                            myRecords1.Close();
                        }
                        myRecords1 = db.getDataReader(myDBCommand11, sSQL);
                        myRecords1.Read();
                        // No customer row for the ID adds nothing here; the task row still
                        // receives sCustomerID in its CustomerID column below.
                        if (myRecords1.HasRows)
                        {
                            DataSetServiceTechDetails.tblCustomersRow arrNewRow5 = dsRecords1.tblCustomers.NewtblCustomersRow();
                            for (int i = 0; i < myRecords1.FieldCount; i++)
                            {
                                arrNewRow5[i] = myRecords1.GetValue(i);
                            }
                            dsRecords1.tblCustomers.AddtblCustomersRow(arrNewRow5);
                        }
                        myRecords1.Close();
                    }
                    catch (System.Data.ConstraintException)
                    {
                        myRecords1.Close();
                    }


                    //Service Equipement Records
                    db.getSE_FieldList();
                    // MCMN is strModelClass and strModelNumber joined by " / ". The inner join on
                    // tblMCMN means equipment without a model row returns nothing, and when
                    // lngSEID is 0 the query asks for equipment ID 0.
                    sSQL = "SELECT " + db.tblSE_FieldList + ", (strModelClass + ' / ' + strModelNumber) AS MCMN ";
                    sSQL = sSQL + "FROM tblMCMN INNER JOIN tblServiceEquipment ON tblMCMN.lngMCMNID = tblServiceEquipment.lngMCMNID ";
                    sSQL = sSQL + "WHERE (((tblServiceEquipment.lngSEID)=" + lngSEID + "))";

                    if (!myRecords1.IsClosed)
                    {
                        myRecords1.Close();
                    }

                    myRecords1 = db.getDataReader(myDBCommand11, sSQL);
                    myRecords1.Read();
                    string sModelCMVN = "";
                    if (myRecords1.HasRows)
                    {
                        // The ConstraintException catch covers only adding the equipment row, so
                        // equipment already added by another task still supplies the model text,
                        // the mileage price and the tblTaskMCMN entry below.
                        try
                        {
                            DataSetServiceTechDetails.tblServiceEquipmentRow arrNewRow6 = dsRecords1.tblServiceEquipment.NewtblServiceEquipmentRow();
                            for (int i = 0; i < myRecords1.FieldCount; i++)
                            {
                                arrNewRow6[i] = myRecords1.GetValue(i);
                            }
                            dsRecords1.tblServiceEquipment.AddtblServiceEquipmentRow(arrNewRow6);
                        }
                        catch (System.Data.ConstraintException)
                        {
                        }

                        sModelCMVN = myRecords1["MCMN"].ToString();

                        // The equipment's dblMileagePrice is the first mileage value; the contract
                        // and preference lookups below may replace it.
                        dblMileageCharge = !string.IsNullOrEmpty(myRecords1["dblMileagePrice"].ToString()) ? Convert.ToDouble(myRecords1["dblMileagePrice"]) : 0;


                        // Builds one tblTaskMCMN row per pair of model and resolution code across
                        // the whole run: the Select also sees rows added by earlier tasks, so a
                        // second task with the same pair adds nothing. Tasks with resolution code
                        // 0 are skipped.
                        if (lngResolutionCodeID != 0)
                        {
                            //checked for duplicated
                            DataRow[] arrMCMNRows = dsRecords1.tblTaskMCMN.Select("lngMCMNID=" + (Convert.ToInt32(myRecords1["lngMCMNID"])) + " AND lngResolutionCodeID=" + lngResolutionCodeID);
                            if (arrMCMNRows.Length == 0)
                            {
                                DataSetServiceTechDetails.tblTaskMCMNRow arrNewRowMCMN = dsRecords1.tblTaskMCMN.NewtblTaskMCMNRow();
                                arrNewRowMCMN["lngMCMNID"] = (Convert.ToInt32(myRecords1["lngMCMNID"]));
                                arrNewRowMCMN["strModelClassNumber"] = (myRecords1["MCMN"].ToString());
                                arrNewRowMCMN["lngResolutionCodeID"] = lngResolutionCodeID;
                                arrNewRowMCMN["strResolutionCode"] = sResolutionCode;
                                dsRecords1.tblTaskMCMN.AddtblTaskMCMNRow(arrNewRowMCMN);
                            }
                        }

                    }
                    myRecords1.Close();

                    //link the customer to the service task
                    DataRow[] arrTaskRow = dsRecords1.tblServiceTask.Select("lngServiceTaskID=" + lngID1 + "");
                    // The task's own row is found again by ID to receive CustomerID. If the task
                    // query returned no row the array is empty, indexing it throws, and the
                    // general catch ends work on this task.
                    DataRowExtensions.SetField<String>(arrTaskRow[0], "CustomerID", sCustomerID);
                    // sText1 gets the model text unless _MECHA already filled it with the 'issue
                    // 1' field.
                    if (!sFunctionName.Contains("_MECHA"))
                    {
                        DataRowExtensions.SetField<String>(arrTaskRow[0], "sText1", sModelCMVN);
                    }


                    //mileage price
                    if (lngSECID > 0)
                    {
                        // Mileage precedence: a contract on the equipment (lngSECID above 0)
                        // replaces the equipment price with the contract's dblMileagePrice; with
                        // no equipment (lngSEID 0 or less) the preference dblMileageRate is used;
                        // otherwise the value from the equipment query stays. An empty lookup
                        // result gives 0.
                        string sTempMCP = db.getDataField2("SELECT tblContract.dblMileagePrice FROM tblContract INNER JOIN tblServiceEquipmentContract ON tblContract.strContractID = tblServiceEquipmentContract.strContractID WHERE tblServiceEquipmentContract.lngSECID=" + lngSECID);
                        dblMileageCharge = !string.IsNullOrEmpty(sTempMCP) ? Convert.ToDouble(sTempMCP) : 0;
                    }
                    else if (lngSEID <= 0)
                    {
                        string sTempMCP = db.getDataField2("SELECT dblMileageRate FROM tblPreferences");
                        dblMileageCharge = !string.IsNullOrEmpty(sTempMCP) ? Convert.ToDouble(sTempMCP) : 0;
                    }


                    //parts used records
                    sSQL = "SELECT tblServiceTaskPartsUsed.lngTaskID, tblServiceTaskPartsUsed.strItemNumber, tblServiceTaskPartsUsed.strDescription, tblServiceTaskPartsUsedDetail.dblQuantity, 1 AS ysnUsed, tblServiceTaskPartsUsed.strUnit, tblServiceTaskPartsUsedDetail.dblPriceConverted, tblServiceTaskPartsUsedDetail.strWarehouseID, tblServiceTaskPartsUsed.ysnContract, tblServiceTaskPartsUsed.dblAvgRetail, tblServiceTaskPartsUsed.ysnEstimated, tblServiceTaskPartsUsedDetail.dblCost, tblServiceTaskPartsUsed.dblAvgCost, tblServiceTaskPartsUsedDetail.strSerialNumber, tblCategory.Name ";

                    // One row per parts-used detail line; the inner joins through tblInventory and
                    // tblCategory drop parts whose item number has no inventory row or whose
                    // inventory row has no category. ysnUsed is always 1, and TaskType and
                    // LabourRate are copied from the task so that addValrolioCalculations can
                    // filter tblParts by LabourRate.
                    sSQL = sSQL + "FROM tblCategory INNER JOIN (tblInventory INNER JOIN (tblServiceTaskPartsUsed INNER JOIN tblServiceTaskPartsUsedDetail ON tblServiceTaskPartsUsed.lngLineNumber = tblServiceTaskPartsUsedDetail.lngLineNumber) ON tblInventory.ItemNumber = tblServiceTaskPartsUsed.strItemNumber) ON tblCategory.CategoryID = tblInventory.CategoryID ";
                    sSQL = sSQL + "WHERE (((tblServiceTaskPartsUsed.lngTaskID)=" + lngID1 + "))";

                    if (!myRecords1.IsClosed)
                    {
                        myRecords1.Close();
                    }

                    myRecords1 = db.getDataReader(myDBCommand11, sSQL);

                    while (myRecords1.Read())
                    {
                        DataSetServiceTechDetails.tblPartsRow arrNewRow3 = dsRecords1.tblParts.NewtblPartsRow();
                        for (int i = 0; i < myRecords1.FieldCount; i++)
                        {
                            arrNewRow3[i] = myRecords1.GetValue(i);
                        }
                        arrNewRow3["TaskType"] = sTaskType;
                        arrNewRow3["LabourRate"] = sLabourRate;
                        dsRecords1.tblParts.AddtblPartsRow(arrNewRow3);
                    }
                    myRecords1.Close();

                    // PARTNEED is a substring test. The exact name PARTNEED_ALL lists parts needed
                    // on this task; any other name containing PARTNEED lists parts needed on tasks
                    // whose lngRescheduledTaskID is this task. total is quantity times estimated
                    // price, so 3 at 12.50 gives 37.50.
                    if (sFunctionName.Contains("PARTNEED"))
                    {
                        //parts needed
                        sSQL = "SELECT tblServiceTaskPartsNeeded.lngServiceTaskID, tblServiceTaskPartsNeeded.strItemNumber, tblServiceTaskPartsNeeded.strDescription, tblServiceTaskPartsNeeded.dblQuantity, tblServiceTaskPartsNeeded.dblEstimatedPrice, [dblQuantity]*[dblEstimatedPrice] AS total, tblServiceTaskPartsNeeded.strUnit FROM tblServiceTask INNER JOIN tblServiceTaskPartsNeeded ON tblServiceTask.lngServiceTaskID = tblServiceTaskPartsNeeded.lngServiceTaskID ";
                        if (sFunctionName.Equals("PARTNEED_ALL"))
                        {
                            sSQL = sSQL + "WHERE (((tblServiceTask.lngServiceTaskID)=" + lngID1 + "))";
                        }
                        else
                        {
                            sSQL = sSQL + "WHERE (((tblServiceTask.lngRescheduledTaskID)=" + lngID1 + "))";
                        }
                        myRecords1 = db.getDataReader(myDBCommand11, sSQL);

                        while (myRecords1.Read())
                        {
                            DataSetServiceTechDetails.tblPartsNeededRow arrNewRow4 = dsRecords1.tblPartsNeeded.NewtblPartsNeededRow();
                            for (int i = 0; i < myRecords1.FieldCount; i++)
                            {
                                arrNewRow4[i] = myRecords1.GetValue(i);
                            }
                            // MainProviderName repeats the same TOP 1 query for every part row, so
                            // all part rows of a task get the same name; with no ORDER BY, which
                            // technician is picked among several is left to the database.
                            arrNewRow4["MainProviderName"] = db.getDataField2("SELECT TOP 1 tblProviders.ProviderName FROM  tblServiceTaskTech INNER JOIN tblProviders ON tblServiceTaskTech.strProviderID = tblProviders.ProviderID WHERE(tblServiceTaskTech.lngServiceTaskID = " + lngID1 + ")");
                            dsRecords1.tblPartsNeeded.AddtblPartsNeededRow(arrNewRow4);
                        }
                        myRecords1.Close();
                    }






                    // Billed dollars are subtotal plus OC plus expense minus discount, so 500 + 20
                    // + 30 - 50 gives 500. If several invoices share the number, the last row read
                    // wins. The value is used only by getTechBonusModule.
                    if (!string.IsNullOrEmpty(sInvoiceNumber))
                    {
                        sSQL = "SELECT lngID, dblSubTotal, dblOC, dblDiscount, dblExpense FROM tblInvoice WHERE strInvoiceNumber = '" + sqlText(sInvoiceNumber) + "'";

                        if (!myRecords1.IsClosed)
                        {
                            myRecords1.Close();
                        }

                        myRecords1 = db.getDataReader(myDBCommand11, sSQL);

                        while (myRecords1.Read())
                        {
                            dblBilledDollars = Convert.ToDouble(myRecords1["dblSubTotal"]) + Convert.ToDouble(myRecords1["dblOC"]) + Convert.ToDouble(myRecords1["dblExpense"]) - Convert.ToDouble(myRecords1["dblDiscount"]);
                        }
                        myRecords1.Close();

                    }


                    db.getServiceTaskTech_FieldList();
                    db.getServiceTaskTechTime_FieldList();
                    db.getProvider_FieldList();

                    // Assignment rows are limited to this task and, when the filter table holds
                    // any "T" entries, to those provider IDs.
                    string sTempWhere = "WHERE ((tblServiceTaskTech.lngServiceTaskID)=" + lngID1 + ")";
                    string sDateRange = "";
                    // Only lngDateRangeField 12 adds a date range, and it is applied to labour
                    // entries inside addTechLaborTime, not to travel entries or to the assignment
                    // rows. The settings start and end dates are inserted as text between
                    // sCharacter delimiters.
                    if (lngDateRangeField == 12)
                    {
                        sDateRange = " AND ((tblServiceTaskLabour.dtmStartDate) Between " + sCharacter + dsRecords.tblSettings[0].startdate.ToString() + sCharacter + " And " + sCharacter + dsRecords.tblSettings[0].enddate.ToString() + sCharacter + ")";
                    }

                    string sProviders = "";
                    string sQuotes = "'";
                    // Builds a quoted, comma-separated list from filters of type "T". Each ID goes
                    // through sqlText, so the IDs A and O'B become 'A','O''B', and the trailing
                    // comma is cut off before the list is used.
                    for (int i = 0; i < dsRecords.tblFilter.Count; i++)
                    {
                        if (dsRecords.tblFilter[i].sFilterType.ToString().Equals("T"))
                        {
                            sProviders = sProviders + string.Format("{0}{1}{0},", sQuotes, sqlText(dsRecords.tblFilter[i].sFilterID.ToString()));
                        }
                    }


                    if (!string.IsNullOrEmpty(sProviders))
                    {
                        sTempWhere = sTempWhere + string.Format(" AND strProviderID IN ({0}) ", sProviders.Substring(0, sProviders.Length - 1));
                    }


                    sSQL = string.Format("SELECT {0} FROM tblServiceTaskTech {1}", db.tblServiceTaskTech_FieldList, sTempWhere);

                    if (!myRecords1.IsClosed)
                    {
                        myRecords1.Close();
                    }
                    myRecords1 = db.getDataReader(myDBCommand11, sSQL);
                    // For each assignment the helpers run in this order: travel entries with their
                    // hours, labour entries with their hours, days off in the settings range, then
                    // the provider row once per provider. The helpers open their own commands on
                    // myDBConnection11 while myRecords1 is still open.
                    while (myRecords1.Read())
                    {
                        DataSetServiceTechDetails.tblServiceTaskTechRow arrNewRow2 = dsRecords1.tblServiceTaskTech.NewtblServiceTaskTechRow();
                        sProviderID = myRecords1["strProviderID"].ToString();
                        lngServiceTaskTechID = long.Parse(myRecords1["lngServiceTaskTechID"].ToString());
                        double dblTravTech = addTechTravelTime(lngServiceTaskTechID, dsRecords1, myDBConnection11, sProviderID);
                        double dblLabTech = addTechLaborTime(lngServiceTaskTechID, dsRecords1, myDBConnection11, sProviderID, sDateRange);


                        // Task totals add up every assignment on the task: two technicians with
                        // 2.5 and 1.25 labour hours give 3.75, written to the task row after the
                        // loop.
                        dblBilledTravelHours += dblTravTech;
                        dblBilledLabourHours += dblLabTech;

                        // calculateDaysOff reads tblSettings[0]; a failure there is logged inside
                        // it and counts as 0 days off.
                        dblDOffDays = calculateDaysOff(sProviderID, myDBConnection11, dsRecords1, dsRecords);
                        addProviders(sProviderID, dsRecords1, myDBConnection11);

                        DateTime tempt = new DateTime();
                        // Same ordinal copy as the task row, with the five assignment time columns
                        // turned into time text. Only dblAssignedTime also sets tTaskTime, which
                        // the response times below use.
                        for (int i = 0; i < myRecords1.FieldCount; i++)
                        {
                            if (myRecords1.GetName(i) == "dblAssignedTime")
                            {
                                if (!String.IsNullOrEmpty(myRecords1["dblAssignedTime"].ToString()))
                                {
                                    tempt = db.addTimeToDate(Convert.ToDouble(myRecords1["dblAssignedTime"]), tempt);
                                    arrNewRow2[i] = tempt.ToLongTimeString();
                                    tTaskTime = db.getTimeSpan(Convert.ToDouble(myRecords1["dblAssignedTime"]));
                                }
                            }
                            else if (myRecords1.GetName(i) == "dblLabourStartTime")
                            {
                                if (!String.IsNullOrEmpty(myRecords1["dblLabourStartTime"].ToString()))
                                {
                                    tempt = db.addTimeToDate(Convert.ToDouble(myRecords1["dblLabourStartTime"]), tempt);
                                    arrNewRow2[i] = tempt.ToLongTimeString();
                                }
                            }
                            else if (myRecords1.GetName(i) == "dblLabourEndTime")
                            {
                                if (!String.IsNullOrEmpty(myRecords1["dblLabourEndTime"].ToString()))
                                {
                                    tempt = db.addTimeToDate(Convert.ToDouble(myRecords1["dblLabourEndTime"]), tempt);
                                    arrNewRow2[i] = tempt.ToLongTimeString();
                                }
                            }
                            else if (myRecords1.GetName(i) == "dblTravelStartTime")
                            {
                                if (!String.IsNullOrEmpty(myRecords1["dblTravelStartTime"].ToString()))
                                {
                                    tempt = db.addTimeToDate(Convert.ToDouble(myRecords1["dblTravelStartTime"]), tempt);
                                    arrNewRow2[i] = tempt.ToLongTimeString();
                                }
                            }
                            else if (myRecords1.GetName(i) == "dblTravelEndTime")
                            {
                                if (!String.IsNullOrEmpty(myRecords1["dblTravelEndTime"].ToString()))
                                {
                                    tempt = db.addTimeToDate(Convert.ToDouble(myRecords1["dblTravelEndTime"]), tempt);
                                    arrNewRow2[i] = tempt.ToLongTimeString();
                                }
                            }
                            else
                            {
                                arrNewRow2[i] = myRecords1.GetValue(i);
                            }


                            intCounter = i;
                        }
                        // The three slots after the reader columns take, in order, labour hours,
                        // travel hours and 0, so tblServiceTaskTech must place those columns
                        // directly after the field-list columns.
                        arrNewRow2[intCounter + 1] = dblLabTech;
                        arrNewRow2[intCounter + 2] = dblTravTech;
                        arrNewRow2[intCounter + 3] = 0;
                        arrNewRow2["dblMileageCharge"] = dblMileageCharge;

                        // Available days are intNumRecords minus days off, floored at 0: 20 and 3
                        // give 17, while 2 and 3 give 0.
                        arrNewRow2["DaysTechAvailable"] = intNumRecords - dblDOffDays < 0 ? 0 : intNumRecords - dblDOffDays;
                        arrNewRow2["PMPerformed"] = bPMPerformed;
                        arrNewRow2["LabourRate"] = sLabourRate;
                        arrNewRow2["TravelRate"] = sTravelRate;

                        // Only when the tblMillennium identifier equals "3123" are the two
                        // TechResponseTime columns set, each from
                        // Utils.MILL_CalculateResponseTime: the first with the creation time and
                        // date and the assignment time and date, the second with the assignment
                        // pair and the task start pair. dtmAssignedDate must then be non-null.
                        if (sLinkID.Equals("3123"))
                        {

                            arrNewRow2["TechResponseTime1"] = Utils.MILL_CalculateResponseTime(tRequestTime, dtmServiceTaskCreatedDate, tTaskTime, Convert.ToDateTime(myRecords1["dtmAssignedDate"]));
                            arrNewRow2["TechResponseTime2"] = Utils.MILL_CalculateResponseTime(tTaskTime, Convert.ToDateTime(myRecords1["dtmAssignedDate"]), tStartTime, dtmServiceTaskStartDate.Date);
                        }

                        dsRecords1.tblServiceTaskTech.AddtblServiceTaskTechRow(arrNewRow2);
                        // Grouping gets one row per assignment, linking the task ID, the provider
                        // ID and the assignment ID.
                        DataSetServiceTechDetails.GroupingRow arrNewRow12 = dsRecords1.Grouping.NewGroupingRow();
                        arrNewRow12["TaskID"] = lngID1;
                        arrNewRow12["ProviderID"] = sProviderID;
                        arrNewRow12["lngServiceTaskTechID"] = lngServiceTaskTechID;
                        dsRecords1.Grouping.AddGroupingRow(arrNewRow12);

                    }
                    myRecords1.Close();



                    intCounter = 0;

                    //***************************************************************************

                    //TECH BONUS MODULE
                    //***************************************************************************
                    if (sFunctionName.Equals("GETBONUS_HORIZONTAL"))
                    {
                        // Runs here because it reads this task's rows in tblServiceTaskTech and
                        // the provider rows that addProviders loaded in the loop above.
                        getTechBonusModule(dblBilledDollars, lngID1, sTaskType, sInvoiceNumber, dsRecords1);
                    }


                    // Reaching this line means this task's row was added earlier in this pass and
                    // no later task has added one yet, so the last row of tblServiceTask is this
                    // task's row.
                    int iOlderCounter = dsRecords1.tblServiceTask.Count - 1;

                    // sProviderID is empty only when the task had no assignment rows; otherwise it
                    // holds the provider of the last assignment row read, which becomes
                    // MainProviderID and gives MainProviderName.
                    if (!string.IsNullOrEmpty(sProviderID))
                    {
                        dsRecords1.tblServiceTask[iOlderCounter].dblTaskLaborHrs = dblBilledLabourHours;
                        dsRecords1.tblServiceTask[iOlderCounter].dblTaskTravelHrs = dblBilledTravelHours;
                        dsRecords1.tblServiceTask[iOlderCounter].MainProviderID = sProviderID;
                        dsRecords1.tblServiceTask[iOlderCounter].MainProviderName = db.getDataField2("SELECT tblProviders.ProviderName from tblProviders WHERE ProviderID='" + sqlText(sProviderID) + "'");
                    }

                    //get Weight kit data from tbls

                    try
                    {

                        // Each weight kit linked to the task becomes one tblTaskWeightKits row,
                        // copied by ordinal and tagged with the task ID.
                        sSQL = "SELECT tblWeightKits.strKitNumber, tblWeightKits.strNISTNumber, tblWeightKits.dtmCalibration, tblWeightKits.dtmCalibrationDue, tblWeightKits.memDescription, tblServiceTaskSEWeightKits.lngSEID ";
                        sSQL = sSQL + "FROM tblWeightKits INNER JOIN tblServiceTaskSEWeightKits ON tblWeightKits.lngID = tblServiceTaskSEWeightKits.lngID ";
                        sSQL = sSQL + "WHERE (((tblServiceTaskSEWeightKits.lngServiceTaskID)=" + lngID1 + "))";

                        if (!myRecords1.IsClosed)
                        {
                            myRecords1.Close();
                        }

                        myRecords1 = db.getDataReader(myDBCommand11, sSQL);

                        while (myRecords1.Read())
                        {

                            DataSetServiceTechDetails.tblTaskWeightKitsRow arrWeightKitRow = dsRecords1.tblTaskWeightKits.NewtblTaskWeightKitsRow();
                            for (int i = 0; i < myRecords1.FieldCount; i++)
                            {
                                arrWeightKitRow[i] = myRecords1.GetValue(i);
                            }

                            arrWeightKitRow["TaskID"] = lngID1;
                            dsRecords1.tblTaskWeightKits.AddtblTaskWeightKitsRow(arrWeightKitRow);


                        }
                        myRecords1.Close();


                    }
                    catch (System.Data.ConstraintException)
                    {
                        myRecords1.Close();
                    }


                    // GETSEDETAILS adds strPreviousTech: a provider assigned to the task with the
                    // highest ID below this one on the same equipment. With several technicians on
                    // that task, TOP 1 leaves the choice to the database.
                    if ((lngSEID > 0) && (sFunctionName.Equals("GETSEDETAILS")))
                    {
                        sSQL = "SELECT TOP 1 tblProviders.ProviderName FROM tblProviders INNER JOIN (tblServiceTask INNER JOIN tblServiceTaskTech ON tblServiceTask.lngServiceTaskID = tblServiceTaskTech.lngServiceTaskID) ON tblProviders.ProviderID = tblServiceTaskTech.strProviderID ";
                        sSQL = sSQL + "WHERE (((tblServiceTask.lngServiceTaskID)<" + lngID1 + ") AND ((tblServiceTask.lngSEID)=" + lngSEID + ")) ORDER BY tblServiceTask.lngServiceTaskID DESC";

                        dsRecords1.tblServiceTask[iOlderCounter].strPreviousTech = db.getDataField2(sSQL);
                    }


                    // lngExtendedCheck 1 passes the task creation time and date and the task start
                    // time and date to Utils.MILL_CalculateResponseTime; 5 uses the request start
                    // pair instead and adds dblDownTime; 2 and 4 subtract plain date-times. Any
                    // other value sets only the completion differences by plain subtraction and
                    // leaves dblResponseTime unset.
                    if (lngExtendedCheck == 1)
                    {
                        // Every call to Utils.MILL_CalculateResponseTime in this file passes a
                        // start time, a start date, an end time and an end date, in that order.
                        dsRecords1.tblServiceTask[iOlderCounter].dblResponseTime = Utils.MILL_CalculateResponseTime(tRequestTime, dtmServiceTaskCreatedDate, tStartTime, dtmServiceTaskStartDate);

                        // dtmEnd stays DateTime.MinValue when the task has no end date, which
                        // skips both completion differences.
                        if (!dtmEnd.Equals(DateTime.MinValue))
                        {
                            dsRecords1.tblServiceTask[iOlderCounter].dblDiffCreatedComp = Utils.MILL_CalculateResponseTime(tRequestTime, dtmServiceTaskCreatedDate, tLengthOfCalc, dtmEnd.Date);
                            dsRecords1.tblServiceTask[iOlderCounter].dblDiffStartComp = Utils.MILL_CalculateResponseTime(tStartTime, dtmServiceTaskStartDate, tLengthOfCalc, dtmEnd.Date);
                        }

                    }
                    else if (lngExtendedCheck == 5)
                    {
                        dsRecords1.tblServiceTask[iOlderCounter].dblResponseTime = Utils.MILL_CalculateResponseTime(tRequestStartTime, dtmServiceRequestStartDate, tStartTime, dtmServiceTaskStartDate);

                        if (!dtmEnd.Equals(DateTime.MinValue))
                        {
                            dsRecords1.tblServiceTask[iOlderCounter].dblDiffCreatedComp = Utils.MILL_CalculateResponseTime(tRequestTime, dtmServiceTaskCreatedDate, tLengthOfCalc, dtmEnd.Date);
                            dsRecords1.tblServiceTask[iOlderCounter].dblDiffStartComp = Utils.MILL_CalculateResponseTime(tStartTime, dtmServiceTaskStartDate, tLengthOfCalc, dtmEnd.Date);
                        }

                        // getDownTime runs its own query for the latest task end on the same
                        // request and returns 0 for no row, a negative value or a failure.
                        dsRecords1.tblServiceTask[iOlderCounter].dblDownTime = getDownTime(tRequestStartTime, dtmServiceRequestStartDate, lngServiceRequestID, myDBConnection11);

                    }
                    else
                    {
                        //cumulative calculations
                        if (lngExtendedCheck == 2)
                        {
                            // Case 2 adds the time of day to both dates and takes the difference
                            // in hours, so created at 09:00 and started at 11:30 the same day give
                            // 2.5. Because dtmServiceTaskCreatedDate now includes its time,
                            // dblDiffCreatedComp below is measured from that moment.
                            dtmServiceTaskCreatedDate += tRequestTime;
                            dtmServiceTaskStartDate = dtmServiceTaskStartDate + tStartTime;
                            TimeSpan ts3 = dtmServiceTaskStartDate.Subtract(dtmServiceTaskCreatedDate);
                            dsRecords1.tblServiceTask[iOlderCounter].dblResponseTime = ts3.TotalHours;
                        }
                        //cumulative calculations based off a start date of a request
                        else if (lngExtendedCheck == 4)
                        {
                            // Case 4 measures from the request start date plus its start time to
                            // the task start instead; the created date gets no time added in this
                            // case, so dblDiffCreatedComp below uses it as it was read.
                            dtmServiceRequestStartDate += tRequestStartTime;
                            dtmServiceTaskStartDate = dtmServiceTaskStartDate + tStartTime;
                            TimeSpan ts3 = dtmServiceTaskStartDate.Subtract(dtmServiceRequestStartDate);
                            dsRecords1.tblServiceTask[iOlderCounter].dblResponseTime = ts3.TotalHours;
                        }



                        // Completion differences are end minus created and end minus started, in
                        // hours, using the dates as the branches above left them.
                        if (!dtmEnd.Equals(DateTime.MinValue))
                        {
                            TimeSpan ts1 = dtmEnd.Subtract(dtmServiceTaskCreatedDate);
                            dsRecords1.tblServiceTask[iOlderCounter].dblDiffCreatedComp = ts1.TotalHours;
                            TimeSpan ts2 = dtmEnd.Subtract(dtmServiceTaskStartDate);
                            dsRecords1.tblServiceTask[iOlderCounter].dblDiffStartComp = ts2.TotalHours;
                        }
                    }


                }
                catch (System.Data.ConstraintException)
                {
                    // A ConstraintException from adding a row ends work on this task without a log
                    // entry; any other exception is logged together with sSQL, which holds the
                    // last query text built before the failure.
                    myRecords1.Close();
                }
                catch (System.Exception e1)
                {
                    Program.WriteError("ServiceCommon.doXML" + e1.Message + "\r\n SQL = " + sSQL);
                    myRecords1.Close();
                }




            }

            //***************************************************************************
            //***************************************************************************
            //service details report - filters and options
            //***************************************************************************
            //***************************************************************************

            if (dsRecords.tblSettings.Rows.Count > 0)
            {
                // tblMiscellaneous gets one row from the first settings row: aging date, start
                // date, end date and labour burden in its first four columns, each only when the
                // setting is non-empty. laborburden must be a whole number, as long.Parse throws
                // for text such as "12.5".
                DataSetServiceTechDetails.tblMiscellaneousRow arrMisc = dsRecords1.tblMiscellaneous.NewtblMiscellaneousRow();
                if (!string.IsNullOrEmpty(dsRecords.tblSettings[0].agingdate))
                {
                    arrMisc[0] = Convert.ToDateTime(dsRecords.tblSettings[0].agingdate);
                }
                if (!string.IsNullOrEmpty(dsRecords.tblSettings[0].startdate))
                {
                    arrMisc[1] = Convert.ToDateTime(dsRecords.tblSettings[0].startdate);
                }
                if (!string.IsNullOrEmpty(dsRecords.tblSettings[0].enddate))
                {
                    arrMisc[2] = Convert.ToDateTime(dsRecords.tblSettings[0].enddate);
                }
                if (!string.IsNullOrEmpty(dsRecords.tblSettings[0].laborburden))
                {
                    arrMisc[3] = long.Parse(dsRecords.tblSettings[0].laborburden);
                }

                dsRecords1.tblMiscellaneous.AddtblMiscellaneousRow(arrMisc);
            }
            else
            { }



            // Post-processing is chosen by exact name, unlike the substring flags in the loop, and
            // runs after every task is loaded because each step reads the whole of dsRecords1.
            // Names not listed here add nothing more.
            switch (sFunctionName)
            {
                case "GETTECHTIMESUMMARY":
                    addTechTimesSummary(dsRecords1);
                    break;

                case "GETTECHTIMESUMMARY2":
                    addTechTimesSummary2(dsRecords1);
                    break;

                case "GETTECHTIMESUMMARY3":
                    addTechTimesSummary3(dsRecords1, dsRecords);
                    // addServiceFieldCalririo writes into the rows that addTechTimesSummary3 just
                    // made, so it has to follow it; it runs only when lngExtendedCheck is 6.
                    if (lngExtendedCheck == 6)
                    {
                        addServiceFieldCalririo(dsRecords1);
                    }
                    break;

                case "GETTECHTIMESUMMARY4":
                    addTechTimesSummary4(dsRecords1, dsRecords, myDBConnection11);
                    break;

                case "GETSEDETAILS":
                    addSEDetails(dsRecords1);
                    break;

                case "VALROLIOCALC":
                    addValrolioCalculations(dsRecords1);
                    break;
            }
            if (dsRecords1 == null)
            {
                return;
            }
            else
            {
                //get the location of where the main module is, from which the listening function of the dataset is
                string folderLocation = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetAssembly(typeof(Program)).CodeBase).Remove(0, 6);
                //if no listening folder was set then use the module location
                if (Program.sListeningFolder == String.Empty || Program.sListeningFolder == null)
                {
                    // A null or empty listening folder falls back to the program's folder, and the
                    // value is stored in Program.sListeningFolder, so later runs in the same
                    // process use it too.
                    Program.sListeningFolder = folderLocation;
                }




                // The name "dashboardInventory" is replaced as well, so this method never writes a
                // file with that name.
                if (Program.sSharedFileName == String.Empty || Program.sSharedFileName == null || Program.sSharedFileName.Equals("dashboardInventory"))
                {
                    //as a default name
                    Program.sSharedFileName = "dashboardService";

                }
                // FileMode.Create overwrites any file with the same path. WriteSchema puts the
                // typed schema in the file so that whatever reads it can rebuild the tables with
                // their column types.
                using (FileStream stream =
                    new FileStream(Program.sListeningFolder + "\\" + Program.sSharedFileName + ".xml", FileMode.Create))
                {
                   
                    dsRecords1.WriteXml(stream,XmlWriteMode.WriteSchema);

                }

                // Disposal comes after the file stream has been closed by its using block, so the
                // whole dataset has been written by this point.
                myDBConnection11.Dispose();
                myDBCommand11.Dispose();
                dsRecords1.Dispose();
            }
        }


        //doubles single quotes so that a text value can be placed inside an SQL string literal
        private static string sqlText(string sValue)
        {
            // null becomes an empty string and "it's" becomes "it''s". Only the quote character
            // changes, so callers still wrap the result in single quotes themselves.
            return sValue == null ? "" : sValue.Replace("'", "''");
        }


        //get the service details
        private static void addSEDetails(DataSetServiceTechDetails ds)
        {
            long lngMeterReadingMax = 0;
            long lngMeterReadingMin = 0;
            DateTime dtmLatestReadingDate = DateTime.Now;
            DateTime dtmEarlestReadingDate = DateTime.Now;
            int intMeterReadingCount = 0;
            long lngSEID = 0;

            string sNumWeeksBetweenReading = "N/A";
            string sNumWeeksBetweenTasks = "N/A";
            string sNumWeeksDueSinceLast = "N/A";
            string sCount = "";

            try
            {
                for (int intSE = 0; intSE < ds.tblServiceEquipment.Count; intSE++)
                {

                    sNumWeeksBetweenReading = "N/A";
                    sNumWeeksBetweenTasks = "N/A";
                    sNumWeeksDueSinceLast = "N/A";
                    lngMeterReadingMax = 0;
                    lngMeterReadingMin = 0;

                    lngSEID = ds.tblServiceEquipment[intSE].lngSEID;

                    if (ds.tblServiceEquipment[intSE].ysnMetered)
                    {

                        // Compute returns DBNull when no task of this equipment has a reading, and
                        // its text is empty, which skips the whole calculation.
                        sCount = ds.tblServiceTask.Compute("MAX(lngMeterReading)", "lngSEID=" + lngSEID).ToString();

                        if (!string.IsNullOrEmpty(sCount))
                        {
                            lngMeterReadingMax = long.Parse(ds.tblServiceTask.Compute("MAX(lngMeterReading)", "lngSEID=" + lngSEID).ToString());
                            lngMeterReadingMin = long.Parse(ds.tblServiceTask.Compute("MIN(lngMeterReading)", "lngSEID=" + lngSEID).ToString());
                            dtmLatestReadingDate = Convert.ToDateTime(ds.tblServiceTask.Compute("MAX(dtmMeterReadingDate)", "lngSEID=" + lngSEID).ToString());
                            dtmEarlestReadingDate = Convert.ToDateTime(ds.tblServiceTask.Compute("MIN(dtmMeterReadingDate)", "lngSEID=" + lngSEID).ToString());
                            // The count covers every task on this equipment, including tasks
                            // without a reading.
                            intMeterReadingCount = Convert.ToInt16(ds.tblServiceTask.Compute("COUNT(lngServiceTaskID)", "lngSEID=" + lngSEID).ToString());

                            TimeSpan tsMeterReadingDate = dtmLatestReadingDate.Subtract(dtmEarlestReadingDate);


                            DataSetServiceTechDetails.tblServiceTaskDataTable dtServiceTask = ds.tblServiceTask;
                            DataSetServiceTechDetails.tblServiceRequestDataTable dtServiceRequest = ds.tblServiceRequest;

                            // Joins the equipment's tasks to their request rows; First and Last of
                            // the descending order give the latest and earliest request start
                            // dates. An empty join makes First throw, which ends the method
                            // through the catch.
                            var addDate =
                                from task in dtServiceTask.AsEnumerable()
                                join request in dtServiceRequest.AsEnumerable()
                                on task.lngServiceRequestID equals request.lngServiceRequestID
                                where task.lngSEID == lngSEID
                                select new { request.dtmServiceRequestStartDate };


                            DateTime dtmLatestRequestStartDate = addDate.OrderByDescending(rec => rec.dtmServiceRequestStartDate).First().dtmServiceRequestStartDate;
                            DateTime dtmEarlestRequestStartDate = addDate.OrderByDescending(rec => rec.dtmServiceRequestStartDate).Last().dtmServiceRequestStartDate;
                            TimeSpan tsRequestStartDate = dtmLatestRequestStartDate.Subtract(dtmEarlestRequestStartDate);


                            // Readings per 30-day block, rounded up: readings from 1000 to 4000
                            // over 90 days give 3000 / 3 = 1000.
                            if (lngMeterReadingMax - lngMeterReadingMin != 0)
                            {
                                sNumWeeksBetweenReading = Math.Ceiling((lngMeterReadingMax - lngMeterReadingMin) / (tsMeterReadingDate.TotalDays / 30)).ToString();
                            }



                            // Reading increase divided by the task count as whole numbers, so the
                            // fraction is dropped: 3000 over 4 tasks gives 750.
                            if (lngMeterReadingMin != lngMeterReadingMax)
                            {
                                sNumWeeksBetweenTasks = ((lngMeterReadingMax - lngMeterReadingMin) / intMeterReadingCount).ToString();
                            }



                            // Days between the earliest and latest request start per task, rounded
                            // up: 90 days over 4 tasks gives 22.5, shown as 23.
                            if (DateTime.Compare(dtmLatestRequestStartDate, dtmEarlestRequestStartDate) > 0)
                            {
                                sNumWeeksDueSinceLast = Math.Ceiling(tsRequestStartDate.TotalDays / intMeterReadingCount).ToString();
                            }
                        }

                    }

                    // Columns 1 to 4 are set by position; column 0 is left to the table's default.
                    DataSetServiceTechDetails.tblDetailsRow arrTD = ds.tblDetails.NewtblDetailsRow();
                    arrTD[1] = lngSEID;
                    arrTD[2] = sNumWeeksBetweenReading;
                    arrTD[3] = sNumWeeksBetweenTasks;
                    arrTD[4] = sNumWeeksDueSinceLast;

                    ds.tblDetails.AddtblDetailsRow(arrTD);

                }
            }
            catch (Exception e)
            {
                Program.WriteError(string.Format("ServiceCommon.addSEDetails {0}", e.Message));
            }
        }


        //calculates the total travel time for the service request
        private static double addTechTravelTime(long lngServiceTaskTechID, DataSetServiceTechDetails ds, OleDbConnection dbConn, string sProviderID)
        {
            double dblAddMinutes = 0;
            double dblLevel = 0;

            DateTime dtmServiceTaskStartDate = DateTime.Now;
            DateTime dtmServiceTaskEndDate = DateTime.Now;
            string sServiceTaskStartTime = "";
            string sEndDate = "";
            OleDbCommand aOleDbCommand1 = new OleDbCommand();
            aOleDbCommand1.Connection = dbConn;
            string sSQLPart7b = "SELECT " + db.tblServiceTaskTechTime_FieldList + " FROM tblServiceTaskTravel WHERE (((tblServiceTaskTravel.lngServiceTaskTechID)=" + lngServiceTaskTechID + ")) ORDER BY dtmStartDate";
            try
            {
                OleDbDataReader aOleDbDataReader1 = db.getDataReader(aOleDbCommand1, sSQLPart7b);
                while (aOleDbDataReader1.Read())
                {
                    dblLevel = 0;
                    DataSetServiceTechDetails.tblServiceTaskTravelRow arrNewRow = ds.tblServiceTaskTravel.NewtblServiceTaskTravelRow();
                    // An entry with no end date still gets a row, with dblTravelHours 0 and
                    // nothing added to the total.
                    if (!string.IsNullOrEmpty(aOleDbDataReader1["dtmEndDate"].ToString()))
                    {
                        dtmServiceTaskEndDate = Convert.ToDateTime(aOleDbDataReader1["dtmEndDate"].ToString());
                        dtmServiceTaskEndDate = db.addTimeToDate(Convert.ToDouble(aOleDbDataReader1["dblEndTime"]), dtmServiceTaskEndDate);
                        sEndDate = dtmServiceTaskEndDate.ToLongTimeString();

                        dtmServiceTaskStartDate = Convert.ToDateTime(aOleDbDataReader1["dtmStartDate"].ToString());
                        dtmServiceTaskStartDate = db.addTimeToDate(Convert.ToDouble(aOleDbDataReader1["dblStartTime"]), dtmServiceTaskStartDate);
                        sServiceTaskStartTime = dtmServiceTaskStartDate.ToLongTimeString();

                        TimeSpan ts = dtmServiceTaskEndDate.Subtract(dtmServiceTaskStartDate);
                        dblLevel = ts.TotalHours;
                        // dblAddMinutes accumulates hours and is the return value.
                        dblAddMinutes += ts.TotalHours;
                    }
                    // Reader columns are copied by ordinal, so tblServiceTaskTravel must begin
                    // with the time field-list columns in that order; the four named columns are
                    // set afterwards.
                    for (int i = 0; i < aOleDbDataReader1.FieldCount; i++)
                    {
                        arrNewRow[i] = aOleDbDataReader1.GetValue(i);
                    }
                    arrNewRow["sEndTime"] = sEndDate;
                    arrNewRow["sStartTime"] = sServiceTaskStartTime;
                    arrNewRow["dblTravelHours"] = dblLevel;
                    arrNewRow["strProviderID"] = sProviderID;
                    ds.tblServiceTaskTravel.AddtblServiceTaskTravelRow(arrNewRow);
                }
                aOleDbDataReader1.Close();
                aOleDbCommand1.Dispose();
            }
            catch (Exception e2)
            {
                Program.WriteError(string.Format("ServiceCommon.addTechTravelTime{0}\r\n SQL = {1}", e2.Message, sSQLPart7b));
            }
            return dblAddMinutes;
        }


        /// <summary>
        /// Works like addTechTravelTime on tblServiceTaskLabour and writes dblLaborHours, with one
        /// addition: sWhere is inserted inside the WHERE parentheses after the assignment test, so
        /// it must be empty or begin with " AND". With the lngDateRangeField 12 clause only labour
        /// entries starting within the settings dates are copied and counted.
        /// </summary>
        private static double addTechLaborTime(long lngServiceTaskTechID, DataSetServiceTechDetails ds, OleDbConnection dbConn, string sProviderID, string sWhere)
        {
            double dblAddMinutes = 0;
            double dblLevel = 0;

            DateTime dtmServiceTaskStartDate = DateTime.Now;
            DateTime dtmServiceTaskEndDate = DateTime.Now;
            string sServiceTaskStartTime = "";
            string sEndDate = "";
            OleDbCommand aOleDbCommand1 = new OleDbCommand();
            aOleDbCommand1.Connection = dbConn;
            // For assignment 5 and no range the clause reads WHERE
            // (((tblServiceTaskLabour.lngServiceTaskTechID)=5)) ORDER BY dtmStartDate.
            string sSQLPart7b = "SELECT " + db.tblServiceTaskTechTime_FieldList + " FROM tblServiceTaskLabour WHERE (((tblServiceTaskLabour.lngServiceTaskTechID)=" + lngServiceTaskTechID + ")" + sWhere + ") ORDER BY dtmStartDate";
            try
            {
                OleDbDataReader aOleDbDataReader1 = db.getDataReader(aOleDbCommand1, sSQLPart7b);
                while (aOleDbDataReader1.Read())
                {
                    dblLevel = 0;
                    DataSetServiceTechDetails.tblServiceTaskLabourRow arrNewRow = ds.tblServiceTaskLabour.NewtblServiceTaskLabourRow();
                    if (!string.IsNullOrEmpty(aOleDbDataReader1["dtmEndDate"].ToString()))
                    {
                        dtmServiceTaskEndDate = Convert.ToDateTime(aOleDbDataReader1["dtmEndDate"].ToString());
                        dtmServiceTaskEndDate = db.addTimeToDate(Convert.ToDouble(aOleDbDataReader1["dblEndTime"]), dtmServiceTaskEndDate);
                        sEndDate = dtmServiceTaskEndDate.ToLongTimeString();

                        dtmServiceTaskStartDate = Convert.ToDateTime(aOleDbDataReader1["dtmStartDate"].ToString());
                        dtmServiceTaskStartDate = db.addTimeToDate(Convert.ToDouble(aOleDbDataReader1["dblStartTime"]), dtmServiceTaskStartDate);
                        sServiceTaskStartTime = dtmServiceTaskStartDate.ToLongTimeString();

                        TimeSpan ts = dtmServiceTaskEndDate.Subtract(dtmServiceTaskStartDate);
                        dblLevel = ts.TotalHours;
                        dblAddMinutes += ts.TotalHours;
                    }
                    for (int i = 0; i < aOleDbDataReader1.FieldCount; i++)
                    {
                        arrNewRow[i] = aOleDbDataReader1.GetValue(i);
                    }

                    arrNewRow["sEndTime"] = sEndDate;
                    arrNewRow["sStartTime"] = sServiceTaskStartTime;
                    arrNewRow["dblLaborHours"] = dblLevel;
                    arrNewRow["strProviderID"] = sProviderID;
                    ds.tblServiceTaskLabour.AddtblServiceTaskLabourRow(arrNewRow);
                }
                aOleDbDataReader1.Close();
                aOleDbCommand1.Dispose();
            }
            catch (Exception e2)
            {
                Program.WriteError(string.Format("ServiceCommon.addTechLaborTime{0}\r\n SQL = {1}", e2.Message, sSQLPart7b));
            }
            return dblAddMinutes;
        }


        #region getDownTime
        /// <summary>
        /// Finds the request's task with the latest end date and returns
        /// Utils.MILL_CalculateResponseTime for the request start and that task's end. No task row
        /// or a negative result gives 0. A null end date or time on the chosen row throws, is
        /// logged, and also gives 0. Only the date is sorted, so among tasks ending on the same
        /// date the database picks one.
        /// </summary>
        public static double getDownTime(TimeSpan RequestStartTime, DateTime RequestStartDate, int lRequestID, OleDbConnection dbConn)
        {
            try
            {
                double dblDownTime = 0;
                bool bolFound = false;
                DateTime dtmDateOfLastTaskFinished = DateTime.Now;
                TimeSpan tLastTimeOfTask = new TimeSpan(0, 0, 0);
                OleDbCommand aOleDbCommand1 = new OleDbCommand();
                aOleDbCommand1.Connection = dbConn;
                string sSQLPart10 = string.Format("SELECT TOP 1 dtmServiceTaskEndDate, dblServiceTaskEndTime, lngServiceRequestID FROM tblServiceTask WHERE (lngServiceRequestID = {0}) ORDER BY dtmServiceTaskEndDate DESC", lRequestID);
                OleDbDataReader aOleDbDataReader1 = db.getDataReader(aOleDbCommand1, sSQLPart10);
                aOleDbDataReader1.Read();
                if (aOleDbDataReader1.HasRows)
                {
                    dtmDateOfLastTaskFinished = Convert.ToDateTime(aOleDbDataReader1["dtmServiceTaskEndDate"]);
                    tLastTimeOfTask = db.getTimeSpan(Convert.ToDouble(aOleDbDataReader1["dblServiceTaskEndTime"]));
                    bolFound = true;
                }
                aOleDbDataReader1.Close();
                aOleDbCommand1.Dispose();
                if (bolFound)
                {
                    dblDownTime = Utils.MILL_CalculateResponseTime(RequestStartTime, RequestStartDate, tLastTimeOfTask, dtmDateOfLastTaskFinished);
                }
                return dblDownTime < 0 ? 0 : dblDownTime;
            }
            catch (Exception e1)
            {
                Program.WriteError(string.Format("getDownTime{0}", e1.Message));
                return 0;
            }
        }
        #endregion


        //get information linked to providers
        private static void addProviders(string sProviderID, DataSetServiceTechDetails ds, OleDbConnection dbConn)
        {

            // Each provider is loaded at most once per run: the Select checks rows added for
            // earlier assignments, so a provider on many tasks queries the database once. The zone
            // description from the left join is the last column copied by ordinal.
            DataRow[] providers = ds.tblProviders.Select("ProviderID='" + sProviderID + "'");

            if (providers.Length == 0)
            {

                OleDbCommand aOleDbCommand1 = new OleDbCommand();
                aOleDbCommand1.Connection = dbConn;
                try
                {
                    OleDbDataReader aOleDbDataReader1 = db.getDataReader(aOleDbCommand1, "SELECT " + db.tblProvider_FieldList + " , tblZone.strDescription FROM tblProviders LEFT JOIN tblZone ON tblProviders.strZoneID = tblZone.strZoneID WHERE (((tblProviders.ProviderID)='" + sqlText(sProviderID) + "'))");
                    while (aOleDbDataReader1.Read())
                    {
                        DataSetServiceTechDetails.tblProvidersRow arrNewRow = ds.tblProviders.NewtblProvidersRow();
                        for (int i = 0; i < aOleDbDataReader1.FieldCount; i++)
                        {
                            arrNewRow[i] = aOleDbDataReader1.GetValue(i);
                        }
                        ds.tblProviders.AddtblProvidersRow(arrNewRow);
                    }
                    aOleDbDataReader1.Close();
                    aOleDbCommand1.Dispose();
                }
                catch (Exception e2)
                {
                    Program.WriteError(string.Format("ServiceCommon.addProviders {0}", e2.Message));
                }
            }


        }


        //summary by tech and Labour and travel times
        private static void addTechTimesSummary(DataSetServiceTechDetails ds)
        {
            long lngServiceTaskTechID = 0;

            DateTime dtmLabourStartTemp = DateTime.Now;
            DateTime dtmTravelStartTemp = DateTime.Now;
            DateTime dtmTravelStartDate = DateTime.Now;
            DateTime dtmLabourStartDate = DateTime.Now;
            DateTime dtmLabourEndTemp = DateTime.Now;
            DateTime dtmTravelEndTemp = DateTime.Now;

            bool bolFound = false;
            bool bolFoundTemp = false;
            int iCounter = 1;
            int iTopCount = 0;
            int iTechCount = 0;
            int iTechCountT = 0;
            string sProviderID = "";

            int iExtra = 0;

            DataSetServiceTechDetails.tblServiceTaskTechDataTable dtTask = ds.tblServiceTaskTech;
            DataSetServiceTechDetails.tblServiceTaskTravelDataTable dtTaskT = ds.tblServiceTaskTravel;
            DataSetServiceTechDetails.tblServiceTaskLabourDataTable dtTaskL = ds.tblServiceTaskLabour;

            try
            {
                for (int iTaskTech = 0; iTaskTech < ds.tblServiceTaskTech.Count; iTaskTech++)
                {
                    lngServiceTaskTechID = ds.tblServiceTaskTech[iTaskTech].lngServiceTaskTechID;
                    sProviderID = ds.tblServiceTaskTech[iTaskTech].strProviderID.ToString();

                    iCounter = 1;
                    // The larger of the labour and travel counts sets the number of rows: 3 labour
                    // and 2 travel entries give 3 rows.
                    iTechCount = Convert.ToInt16(ds.tblServiceTaskLabour.Compute("COUNT(lngServiceTaskTechID)", "lngServiceTaskTechID= " + lngServiceTaskTechID).ToString());
                    iTechCountT = Convert.ToInt16(ds.tblServiceTaskTravel.Compute("COUNT(lngServiceTaskTechID)", "lngServiceTaskTechID=" + lngServiceTaskTechID).ToString());

                    if (iTechCount > iTechCountT)
                    {
                        iTopCount = iTechCount;
                    }
                    else
                    {
                        iTopCount = iTechCountT;
                    }
                    //build a table of each pairing (each travel date and each labour date is on its own line in a db record)
                    for (int iCount = 0; iCount < iTopCount; iCount++)
                    {
                        DataSetServiceTechDetails.tblTechTimesSummaryRow arrNewRow = ds.tblTechTimesSummary.NewtblTechTimesSummaryRow();
                        bolFoundTemp = false;
                        bolFound = false;
                        dtmLabourStartTemp = DateTime.Now;
                        dtmTravelStartTemp = DateTime.Now;
                        dtmLabourEndTemp = DateTime.Now;
                        dtmTravelEndTemp = DateTime.Now;
                        arrNewRow[0] = lngServiceTaskTechID;

                        // The labour entries are selected again on each pass; the n-th one is
                        // paired with the n-th travel entry.
                        DataRow[] labour2 = ds.tblServiceTaskLabour.Select("lngServiceTaskTechID= " + lngServiceTaskTechID);
                        // A labour slot is filled only when the n-th entry exists; iCounter
                        // numbers the filled labour slots from 1.
                        if ((iCount + 1) <= labour2.Length)
                        {
                            if (!string.IsNullOrEmpty(labour2[iCount].Field<DateTime>("dtmStartDate").ToString()) && !string.IsNullOrEmpty(labour2[iCount].Field<DateTime>("dtmEndDate").ToString()))
                            {
                                dtmLabourStartTemp = labour2[iCount].Field<DateTime>("dtmStartDate");
                                dtmLabourStartTemp = db.addTimeToDate(labour2[iCount].Field<double>("dblStartTime"), dtmLabourStartTemp);

                                dtmLabourStartDate = labour2[iCount].Field<DateTime>("dtmStartDate");
                                arrNewRow[3] = dtmLabourStartDate;
                                arrNewRow[4] = dtmLabourStartTemp.ToLongTimeString();

                                dtmLabourEndTemp = labour2[iCount].Field<DateTime>("dtmEndDate");
                                arrNewRow[7] = dtmLabourEndTemp;
                                dtmLabourEndTemp = db.addTimeToDate(labour2[iCount].Field<double>("dblEndTime"), dtmLabourEndTemp);
                                arrNewRow[8] = dtmLabourEndTemp.ToLongTimeString();
                                arrNewRow[9] = iCounter;

                                // Labour hours are end minus start as full date-times, so 09:00 to
                                // 12:15 is 3.25.
                                TimeSpan ts3labour = dtmLabourEndTemp.Subtract(dtmLabourStartTemp);
                                arrNewRow[11] = ts3labour.TotalHours;

                                iCounter++;

                                bolFound = true;
                            }
                        }

                        DataRow[] travel2 = ds.tblServiceTaskTravel.Select("lngServiceTaskTechID = " + lngServiceTaskTechID + "");
                        if ((iCount + 1) <= travel2.Length)
                        {
                            if (!string.IsNullOrEmpty(travel2[iCount].Field<DateTime>("dtmStartDate").ToString()) && !string.IsNullOrEmpty(travel2[iCount].Field<DateTime>("dtmEndDate").ToString()))
                            {
                                dtmTravelStartTemp = travel2[iCount].Field<DateTime>("dtmStartDate");
                                dtmTravelStartTemp = db.addTimeToDate(travel2[iCount].Field<double>("dblStartTime"), dtmTravelStartTemp);

                                dtmTravelStartDate = travel2[iCount].Field<DateTime>("dtmStartDate");

                                TimeSpan ts5 = new TimeSpan(0, 0, 0);
                                DateTime dtmNextDate = dtmTravelStartTemp.AddDays(1);
                                dtmNextDate = dtmNextDate.Date + ts5;

                                // Travel is shown only when exactly one labour entry of this
                                // assignment starts after the travel start and before the midnight
                                // ending that travel day. Travel at 08:00 with labour at 09:00
                                // that day qualifies; two labour entries that day, or labour only
                                // on the next day, leave the travel columns empty.
                                iExtra = ds.tblServiceTaskTech.AsEnumerable().Join(ds.tblServiceTaskLabour.AsEnumerable(), tasktech => tasktech.lngServiceTaskTechID, techlabour => techlabour.lngServiceTaskTechID, (tasktech, techlabour) => new { tasktech, techlabour }).Where(e => e.techlabour.lngServiceTaskTechID == lngServiceTaskTechID && e.techlabour.dtmStartDate + db.getTimeSpan(e.techlabour.dblStartTime) > dtmTravelStartTemp && e.techlabour.dtmStartDate + db.getTimeSpan(e.techlabour.dblStartTime) < dtmNextDate).Select(e => e.techlabour).Count();
                                if (iExtra == 1)
                                {
                                    arrNewRow[1] = dtmTravelStartDate;
                                    arrNewRow[2] = dtmTravelStartTemp.ToLongTimeString();

                                    dtmTravelEndTemp = travel2[iCount].Field<DateTime>("dtmEndDate");
                                    arrNewRow[5] = dtmTravelEndTemp;
                                    dtmTravelEndTemp = db.addTimeToDate(travel2[iCount].Field<double>("dblEndTime"), dtmTravelEndTemp);
                                    arrNewRow[6] = dtmTravelEndTemp.ToLongTimeString();

                                    TimeSpan ts3 = dtmTravelEndTemp.Subtract(dtmTravelStartTemp);
                                    arrNewRow[10] = ts3.TotalHours;
                                    bolFound = true;
                                }
                            }
                        }
                        // A row is added only when it received labour or qualifying travel. The
                        // flag is set when another assignment of the same provider has a travel or
                        // labour entry sharing this row's travel or labour start or end exactly,
                        // or an entry that strictly contains one of those four times.
                        if (bolFound == true)
                        {
                            iExtra = ds.tblServiceTaskTech.AsEnumerable().Join(ds.tblServiceTaskTravel.AsEnumerable(), tasktech => tasktech.lngServiceTaskTechID, techtravel => techtravel.lngServiceTaskTechID, (tasktech, techtravel) => new { tasktech, techtravel }).Where(e => e.tasktech.strProviderID == sProviderID && e.techtravel.lngServiceTaskTechID != lngServiceTaskTechID && (e.techtravel.dtmStartDate + db.getTimeSpan(e.techtravel.dblStartTime) == dtmTravelStartTemp)).Select(e => e.techtravel).Count();
                            if (iExtra > 0)
                            {
                                bolFoundTemp = true;
                            }
                            if (bolFoundTemp == false)
                            {
                                iExtra = ds.tblServiceTaskTech.AsEnumerable().Join(ds.tblServiceTaskLabour.AsEnumerable(), tasktech => tasktech.lngServiceTaskTechID, techlabour => techlabour.lngServiceTaskTechID, (tasktech, techlabour) => new { tasktech, techlabour }).Where(e => e.tasktech.strProviderID == sProviderID && e.techlabour.lngServiceTaskTechID != lngServiceTaskTechID && (e.techlabour.dtmStartDate + db.getTimeSpan(e.techlabour.dblStartTime) == dtmTravelStartTemp)).Select(e => e.techlabour).Count();
                                if (iExtra > 0)
                                {
                                    bolFoundTemp = true;
                                }
                            }
                            if (bolFoundTemp == false)
                            {
                                iExtra = ds.tblServiceTaskTech.AsEnumerable().Join(ds.tblServiceTaskTravel.AsEnumerable(), tasktech => tasktech.lngServiceTaskTechID, techtravel => techtravel.lngServiceTaskTechID, (tasktech, techtravel) => new { tasktech, techtravel }).Where(e => e.tasktech.strProviderID == sProviderID && e.techtravel.lngServiceTaskTechID != lngServiceTaskTechID && (e.techtravel.dtmEndDate + db.getTimeSpan(e.techtravel.dblEndTime) == dtmTravelEndTemp)).Select(e => e.techtravel).Count();
                                if (iExtra > 0)
                                {
                                    bolFoundTemp = true;
                                }
                            }
                            if (bolFoundTemp == false)
                            {
                                iExtra = ds.tblServiceTaskTech.AsEnumerable().Join(ds.tblServiceTaskLabour.AsEnumerable(), tasktech => tasktech.lngServiceTaskTechID, techlabour => techlabour.lngServiceTaskTechID, (tasktech, techlabour) => new { tasktech, techlabour }).Where(e => e.tasktech.strProviderID == sProviderID && e.techlabour.lngServiceTaskTechID != lngServiceTaskTechID && (e.techlabour.dtmEndDate + db.getTimeSpan(e.techlabour.dblEndTime) == dtmTravelEndTemp)).Select(e => e.techlabour).Count();
                                if (iExtra > 0)
                                {
                                    bolFoundTemp = true;
                                }
                            }
                            if (bolFoundTemp == false)
                            {
                                iExtra = ds.tblServiceTaskTech.AsEnumerable().Join(ds.tblServiceTaskLabour.AsEnumerable(), tasktech => tasktech.lngServiceTaskTechID, techlabour => techlabour.lngServiceTaskTechID, (tasktech, techlabour) => new { tasktech, techlabour }).Where(e => e.tasktech.strProviderID == sProviderID && e.techlabour.lngServiceTaskTechID != lngServiceTaskTechID && (e.techlabour.dtmStartDate + db.getTimeSpan(e.techlabour.dblStartTime) == dtmLabourStartTemp)).Select(e => e.techlabour).Count();
                                if (iExtra > 0)
                                {
                                    bolFoundTemp = true;
                                }
                            }
                            if (bolFoundTemp == false)
                            {
                                iExtra = ds.tblServiceTaskTech.AsEnumerable().Join(ds.tblServiceTaskTravel.AsEnumerable(), tasktech => tasktech.lngServiceTaskTechID, techtravel => techtravel.lngServiceTaskTechID, (tasktech, techtravel) => new { tasktech, techtravel }).Where(e => e.tasktech.strProviderID == sProviderID && e.techtravel.lngServiceTaskTechID != lngServiceTaskTechID && (e.techtravel.dtmStartDate + db.getTimeSpan(e.techtravel.dblStartTime) == dtmLabourStartTemp)).Select(e => e.techtravel).Count();
                                if (iExtra > 0)
                                {
                                    bolFoundTemp = true;
                                }
                            }
                            if (bolFoundTemp == false)
                            {
                                iExtra = ds.tblServiceTaskTech.AsEnumerable().Join(ds.tblServiceTaskLabour.AsEnumerable(), tasktech => tasktech.lngServiceTaskTechID, techlabour => techlabour.lngServiceTaskTechID, (tasktech, techlabour) => new { tasktech, techlabour }).Where(e => e.tasktech.strProviderID == sProviderID && e.techlabour.lngServiceTaskTechID != lngServiceTaskTechID && (e.techlabour.dtmEndDate + db.getTimeSpan(e.techlabour.dblEndTime) == dtmLabourEndTemp)).Select(e => e.techlabour).Count();
                                if (iExtra > 0)
                                {
                                    bolFoundTemp = true;
                                }
                            }
                            if (bolFoundTemp == false)
                            {
                                iExtra = ds.tblServiceTaskTech.AsEnumerable().Join(ds.tblServiceTaskTravel.AsEnumerable(), tasktech => tasktech.lngServiceTaskTechID, techtravel => techtravel.lngServiceTaskTechID, (tasktech, techtravel) => new { tasktech, techtravel }).Where(e => e.tasktech.strProviderID == sProviderID && e.techtravel.lngServiceTaskTechID != lngServiceTaskTechID && (e.techtravel.dtmEndDate + db.getTimeSpan(e.techtravel.dblEndTime) == dtmLabourEndTemp)).Select(e => e.techtravel).Count();
                                if (iExtra > 0)
                                {
                                    bolFoundTemp = true;
                                }
                            }
                            //overlapping
                            if (bolFoundTemp == false)
                            {
                                // Overlap tests are strict: another entry from 07:30 to 09:30
                                // contains a travel end of 08:00, but one ending exactly at 08:00
                                // does not; that exact match with this row's travel end is caught
                                // by the equality checks above instead.
                                iExtra = ds.tblServiceTaskTech.AsEnumerable().Join(ds.tblServiceTaskTravel.AsEnumerable(), tasktech => tasktech.lngServiceTaskTechID, techtravel => techtravel.lngServiceTaskTechID, (tasktech, techtravel) => new { tasktech, techtravel }).Where(e => e.tasktech.strProviderID == sProviderID && e.techtravel.lngServiceTaskTechID != lngServiceTaskTechID && (e.techtravel.dtmStartDate + db.getTimeSpan(e.techtravel.dblStartTime) < dtmTravelEndTemp && e.techtravel.dtmEndDate + db.getTimeSpan(e.techtravel.dblEndTime) > dtmTravelEndTemp)).Select(e => e.techtravel).Count();
                                if (iExtra > 0)
                                {
                                    bolFoundTemp = true;
                                }
                            }
                            if (bolFoundTemp == false)
                            {
                                iExtra = ds.tblServiceTaskTech.AsEnumerable().Join(ds.tblServiceTaskTravel.AsEnumerable(), tasktech => tasktech.lngServiceTaskTechID, techtravel => techtravel.lngServiceTaskTechID, (tasktech, techtravel) => new { tasktech, techtravel }).Where(e => e.tasktech.strProviderID == sProviderID && e.techtravel.lngServiceTaskTechID != lngServiceTaskTechID && (e.techtravel.dtmStartDate + db.getTimeSpan(e.techtravel.dblStartTime) < dtmTravelStartTemp && e.techtravel.dtmEndDate + db.getTimeSpan(e.techtravel.dblEndTime) > dtmTravelStartTemp)).Select(e => e.techtravel).Count();
                                if (iExtra > 0)
                                {
                                    bolFoundTemp = true;
                                }
                            }
                            if (bolFoundTemp == false)
                            {
                                iExtra = ds.tblServiceTaskTech.AsEnumerable().Join(ds.tblServiceTaskLabour.AsEnumerable(), tasktech => tasktech.lngServiceTaskTechID, techlabour => techlabour.lngServiceTaskTechID, (tasktech, techlabour) => new { tasktech, techlabour }).Where(e => e.tasktech.strProviderID == sProviderID && e.techlabour.lngServiceTaskTechID != lngServiceTaskTechID && (e.techlabour.dtmStartDate + db.getTimeSpan(e.techlabour.dblStartTime) < dtmTravelEndTemp && e.techlabour.dtmEndDate + db.getTimeSpan(e.techlabour.dblEndTime) > dtmTravelEndTemp)).Select(e => e.techlabour).Count();
                                if (iExtra > 0)
                                {
                                    bolFoundTemp = true;
                                }
                            }
                            if (bolFoundTemp == false)
                            {
                                iExtra = ds.tblServiceTaskTech.AsEnumerable().Join(ds.tblServiceTaskLabour.AsEnumerable(), tasktech => tasktech.lngServiceTaskTechID, techlabour => techlabour.lngServiceTaskTechID, (tasktech, techlabour) => new { tasktech, techlabour }).Where(e => e.tasktech.strProviderID == sProviderID && e.techlabour.lngServiceTaskTechID != lngServiceTaskTechID && (e.techlabour.dtmStartDate + db.getTimeSpan(e.techlabour.dblStartTime) < dtmTravelStartTemp && e.techlabour.dtmEndDate + db.getTimeSpan(e.techlabour.dblEndTime) > dtmTravelStartTemp)).Select(e => e.techlabour).Count();
                                if (iExtra > 0)
                                {
                                    bolFoundTemp = true;
                                }
                            }
                            iExtra = ds.tblServiceTaskTech.AsEnumerable().Join(ds.tblServiceTaskTravel.AsEnumerable(), tasktech => tasktech.lngServiceTaskTechID, techtravel => techtravel.lngServiceTaskTechID, (tasktech, techtravel) => new { tasktech, techtravel }).Where(e => e.tasktech.strProviderID == sProviderID && e.techtravel.lngServiceTaskTechID != lngServiceTaskTechID && (e.techtravel.dtmStartDate + db.getTimeSpan(e.techtravel.dblStartTime) < dtmLabourEndTemp && e.techtravel.dtmEndDate + db.getTimeSpan(e.techtravel.dblEndTime) > dtmLabourEndTemp)).Select(e => e.techtravel).Count();
                            if (iExtra > 0)
                            {
                                bolFoundTemp = true;
                            }
                            if (bolFoundTemp == false)
                            {
                                iExtra = ds.tblServiceTaskTech.AsEnumerable().Join(ds.tblServiceTaskTravel.AsEnumerable(), tasktech => tasktech.lngServiceTaskTechID, techtravel => techtravel.lngServiceTaskTechID, (tasktech, techtravel) => new { tasktech, techtravel }).Where(e => e.tasktech.strProviderID == sProviderID && e.techtravel.lngServiceTaskTechID != lngServiceTaskTechID && (e.techtravel.dtmStartDate + db.getTimeSpan(e.techtravel.dblStartTime) < dtmLabourStartTemp && e.techtravel.dtmEndDate + db.getTimeSpan(e.techtravel.dblEndTime) > dtmLabourStartTemp)).Select(e => e.techtravel).Count();
                                if (iExtra > 0)
                                {
                                    bolFoundTemp = true;
                                }
                            }
                            if (bolFoundTemp == false)
                            {
                                iExtra = ds.tblServiceTaskTech.AsEnumerable().Join(ds.tblServiceTaskLabour.AsEnumerable(), tasktech => tasktech.lngServiceTaskTechID, techlabour => techlabour.lngServiceTaskTechID, (tasktech, techlabour) => new { tasktech, techlabour }).Where(e => e.tasktech.strProviderID == sProviderID && e.techlabour.lngServiceTaskTechID != lngServiceTaskTechID && (e.techlabour.dtmStartDate + db.getTimeSpan(e.techlabour.dblStartTime) < dtmLabourEndTemp && e.techlabour.dtmEndDate + db.getTimeSpan(e.techlabour.dblEndTime) > dtmLabourEndTemp)).Select(e => e.techlabour).Count();
                                if (iExtra > 0)
                                {
                                    bolFoundTemp = true;
                                }
                            }
                            if (bolFoundTemp == false)
                            {
                                iExtra = ds.tblServiceTaskTech.AsEnumerable().Join(ds.tblServiceTaskLabour.AsEnumerable(), tasktech => tasktech.lngServiceTaskTechID, techlabour => techlabour.lngServiceTaskTechID, (tasktech, techlabour) => new { tasktech, techlabour }).Where(e => e.tasktech.strProviderID == sProviderID && e.techlabour.lngServiceTaskTechID != lngServiceTaskTechID && (e.techlabour.dtmStartDate + db.getTimeSpan(e.techlabour.dblStartTime) < dtmLabourStartTemp && e.techlabour.dtmEndDate + db.getTimeSpan(e.techlabour.dblEndTime) > dtmLabourStartTemp)).Select(e => e.techlabour).Count();
                                if (iExtra > 0)
                                {
                                    bolFoundTemp = true;
                                }
                            }
                            arrNewRow[12] = bolFoundTemp;
                            ds.tblTechTimesSummary.AddtblTechTimesSummaryRow(arrNewRow);

                        }
                    }
                }
                // Dispose on a DataTable leaves its rows in place, so these tables are still
                // written to the XML file afterwards.
                dtTask.Dispose();
                dtTaskT.Dispose();
                dtTaskL.Dispose();

            }
            catch (Exception e)
            {
                Program.WriteError(string.Format("ServiceCommon.addTechTimesSummary {0}", e.Message));
            }
        }


        //summary by tech 
        //each tech is on its own line
        //again this has to do with the order of the data in the report
        private static void addTechTimesSummary2(DataSetServiceTechDetails ds)
        {
            long lngServiceTaskTechID = 0;

            DateTime dtmLabourStartHoldDate = DateTime.MinValue;
            DateTime dtmTravelStartHoldDate = DateTime.MinValue;
            DateTime dtmTravelStartDate = DateTime.MinValue;
            DateTime dtmLabourStartDate = DateTime.MinValue;
            DateTime dtmLabourEndHoldDate = DateTime.MinValue;
            DateTime dtmTravelEndHoldDate = DateTime.MinValue;

            int iCounter = 1;
            int iTopCount = 0;
            int iTechCount = 0;
            int iTechCountT = 0;
            string sProviderID;

            int iMileage = 0;

            DataSetServiceTechDetails.tblServiceTaskTechDataTable dtTask = ds.tblServiceTaskTech;
            DataSetServiceTechDetails.tblServiceTaskTravelDataTable dtTaskT = ds.tblServiceTaskTravel;
            DataSetServiceTechDetails.tblServiceTaskLabourDataTable dtTaskL = ds.tblServiceTaskLabour;

            try
            {

                for (int iTaskTech = 0; iTaskTech < ds.tblServiceTaskTech.Count; iTaskTech++)
                {

                    lngServiceTaskTechID = ds.tblServiceTaskTech[iTaskTech].lngServiceTaskTechID;
                    sProviderID = ds.tblServiceTaskTech[iTaskTech].strProviderID.ToString();
                    iMileage = ds.tblServiceTaskTech[iTaskTech].intMileage;
                    iCounter = 1;

                    iTechCount = Convert.ToInt16(ds.tblServiceTaskLabour.Compute("COUNT(lngServiceTaskTechID)", "lngServiceTaskTechID= " + lngServiceTaskTechID).ToString());
                    iTechCountT = Convert.ToInt16(ds.tblServiceTaskTravel.Compute("COUNT(lngServiceTaskTechID)", "lngServiceTaskTechID=" + lngServiceTaskTechID + "").ToString());

                    if (iTechCount > iTechCountT)
                    {
                        iTopCount = iTechCount;
                    }
                    else
                    {
                        iTopCount = iTechCountT;
                    }

                    for (int iCount = 0; iCount < iTopCount; iCount++)
                    {
                        DataSetServiceTechDetails.tblTechTimesSummaryRow arrNewRow = ds.tblTechTimesSummary.NewtblTechTimesSummaryRow();

                        dtmLabourStartHoldDate = DateTime.MinValue;
                        dtmTravelStartHoldDate = DateTime.MinValue;
                        dtmLabourEndHoldDate = DateTime.MinValue;
                        dtmTravelEndHoldDate = DateTime.MinValue;
                        arrNewRow[0] = lngServiceTaskTechID;

                        DataRow[] labour2 = ds.tblServiceTaskLabour.Select("lngServiceTaskTechID= " + lngServiceTaskTechID);
                        if ((iCount + 1) <= labour2.Length)
                        {

                            dtmLabourStartHoldDate = labour2[iCount].Field<DateTime>("dtmStartDate");
                            dtmLabourStartHoldDate = db.addTimeToDate(labour2[iCount].Field<double>("dblStartTime"), dtmLabourStartHoldDate);

                            dtmLabourStartDate = labour2[iCount].Field<DateTime>("dtmStartDate");
                            arrNewRow[3] = dtmLabourStartDate;
                            arrNewRow[4] = dtmLabourStartHoldDate.ToLongTimeString();

                            dtmLabourEndHoldDate = labour2[iCount].Field<DateTime>("dtmEndDate");
                            arrNewRow[7] = dtmLabourEndHoldDate;
                            dtmLabourEndHoldDate = db.addTimeToDate(labour2[iCount].Field<double>("dblEndTime"), dtmLabourEndHoldDate);
                            arrNewRow[8] = dtmLabourEndHoldDate.ToLongTimeString();
                            arrNewRow[9] = iCounter;

                            TimeSpan ts3labour = dtmLabourEndHoldDate.Subtract(dtmLabourStartHoldDate);
                            arrNewRow[11] = ts3labour.TotalHours;

                            iCounter++;
                        }

                        DataRow[] travel2 = ds.tblServiceTaskTravel.Select("lngServiceTaskTechID = " + lngServiceTaskTechID + "");
                        if ((iCount + 1) <= travel2.Length)
                        {

                            dtmTravelStartHoldDate = travel2[iCount].Field<DateTime>("dtmStartDate");
                            dtmTravelStartHoldDate = db.addTimeToDate(travel2[iCount].Field<double>("dblStartTime"), dtmTravelStartHoldDate);

                            dtmTravelStartDate = travel2[iCount].Field<DateTime>("dtmStartDate");
                            arrNewRow[1] = dtmTravelStartDate;
                            arrNewRow[2] = dtmTravelStartHoldDate.ToLongTimeString();

                            dtmTravelEndHoldDate = travel2[iCount].Field<DateTime>("dtmEndDate");
                            arrNewRow[5] = dtmTravelEndHoldDate;
                            dtmTravelEndHoldDate = db.addTimeToDate(travel2[iCount].Field<double>("dblEndTime"), dtmTravelEndHoldDate);
                            arrNewRow[6] = dtmTravelEndHoldDate.ToLongTimeString();

                            TimeSpan ts3 = dtmTravelEndHoldDate.Subtract(dtmTravelStartHoldDate);
                            arrNewRow[10] = ts3.TotalHours;

                        }

                        if (iCount == 0)
                        {
                            arrNewRow[13] = iMileage;
                        }


                        ds.tblTechTimesSummary.AddtblTechTimesSummaryRow(arrNewRow);

                    }
                }


                dtTask.Dispose();
                dtTaskT.Dispose();
                dtTaskL.Dispose();

            }
            catch (Exception e)
            {
                Program.WriteError(string.Format("ServiceCommon.addTechTimesSummary2 {0}", e.Message));
            }
        }

        //summary by tech - second attempt
        //each tech is on its own line per day
        //again this has to do with the order of the data in the report
        private static void addTechTimesSummary3(DataSetServiceTechDetails ds, DataSetStandardReport dsRecords)
        {
            long lngServiceTaskTechID = 0;
            DateTime dtmLabourStartDate = DateTime.MinValue;
            DateTime dtmTravelStartDate = DateTime.MinValue;

            DateTime dtmLabourStartTime = DateTime.MinValue;
            DateTime dtmTravelStartTime = DateTime.MinValue;
            DateTime dtmLabourEndTime = DateTime.MinValue;
            DateTime dtmTravelEndTime = DateTime.MinValue;

            string sProviderID;
            DataSetServiceTechDetails.tblServiceTaskTechDataTable dtTask = ds.tblServiceTaskTech;
            DataSetServiceTechDetails.tblServiceTaskTravelDataTable dtTaskT = ds.tblServiceTaskTravel;
            DataSetServiceTechDetails.tblServiceTaskLabourDataTable dtTaskL = ds.tblServiceTaskLabour;
            string sCustomerID;
            string sTaskNumber="";
            string sTaskType = "";
            string sProviderName = "";
            string sCompanyName;

            try
            {

                for (int iTaskTech = 0; iTaskTech < ds.tblServiceTaskTech.Count; iTaskTech++)
                {

                    lngServiceTaskTechID = ds.tblServiceTaskTech[iTaskTech].lngServiceTaskTechID;
                    sProviderID = ds.tblServiceTaskTech[iTaskTech].strProviderID.ToString();



                    dtmLabourStartTime = DateTime.MinValue;
                    dtmTravelStartTime = DateTime.MinValue;
                    dtmLabourEndTime = DateTime.MinValue;
                    dtmTravelEndTime = DateTime.MinValue;

                    sCustomerID = "";
                    sTaskNumber = "";
                    sTaskType = "";
                    sProviderName = "";
                    sCompanyName = "";
                    // Task texts come from the dataset row while provider and company names are
                    // read from the database; an assignment whose task row is absent gets empty
                    // texts for all of them.
                    DataRow[] drTask = ds.tblServiceTask.Select("lngServiceTaskID=" + ds.tblServiceTaskTech[iTaskTech].lngServiceTaskID);

                    if (drTask.Length > 0)
                    {
                        sCustomerID = drTask[0].Field<string>("CustomerID");
                        sTaskNumber = drTask[0].Field<string>("strServiceTaskNumber");
                        sTaskType = drTask[0].Field<string>("strTaskType");
                        sProviderName = db.getDataField2("SELECT ProviderName FROM tblProviders WHERE ProviderID='" + sqlText(sProviderID) + "'");
                        sCompanyName = db.getDataField2("SELECT CompanyName FROM tblCustomers WHERE CustomerID='" + sqlText(sCustomerID) + "'");
                    }

                    //travel
                    DataRow[] travel2 = ds.tblServiceTaskTravel.Select("lngServiceTaskTechID = " + lngServiceTaskTechID + " AND dtmEndDate is not null");
                    for (int iTravelTech = 0; iTravelTech < travel2.Length; iTravelTech++)
                    {

                        dtmTravelStartTime = travel2[iTravelTech].Field<DateTime>("dtmStartDate");
                        dtmTravelStartTime = db.addTimeToDate(travel2[iTravelTech].Field<double>("dblStartTime"), dtmTravelStartTime);

                        dtmTravelStartDate = travel2[iTravelTech].Field<DateTime>("dtmStartDate");
                        // The entry's start date is compared with both settings dates, converted
                        // again on each pass; both ends of the range are included.
                        if ((dtmTravelStartDate >= Convert.ToDateTime(dsRecords.tblSettings[0].startdate.ToString())) && (dtmTravelStartDate <= Convert.ToDateTime(dsRecords.tblSettings[0].enddate.ToString())))
                        {
                            DataSetServiceTechDetails.tblTechTimesSummaryRow arrNewRow3 = ds.tblTechTimesSummary.NewtblTechTimesSummaryRow();

                            arrNewRow3[0] = lngServiceTaskTechID;
                            arrNewRow3["Customer"] = sCompanyName;
                            arrNewRow3["TaskNumber"] = sTaskNumber;
                            arrNewRow3["TaskType"] = sTaskType;
                            arrNewRow3["ProviderName"] = sProviderName;
                            arrNewRow3["ProviderID"] = sProviderID;

                            arrNewRow3["dtmGroupingDate"] = dtmTravelStartDate.Date;
                            arrNewRow3[1] = dtmTravelStartDate;
                            arrNewRow3[2] = dtmTravelStartTime.ToLongTimeString();

                            dtmTravelEndTime = travel2[iTravelTech].Field<DateTime>("dtmEndDate");
                            arrNewRow3[5] = dtmTravelEndTime;
                            dtmTravelEndTime = db.addTimeToDate(travel2[iTravelTech].Field<double>("dblEndTime"), dtmTravelEndTime);
                            arrNewRow3[6] = dtmTravelEndTime.ToLongTimeString();

                            TimeSpan ts3 = dtmTravelEndTime.Subtract(dtmTravelStartTime);
                            arrNewRow3[10] = ts3.TotalHours;

                            ds.tblTechTimesSummary.AddtblTechTimesSummaryRow(arrNewRow3);
                        }
                    }

                    //added labour	
                    DataRow[] labour2 = ds.tblServiceTaskLabour.Select("lngServiceTaskTechID= " + lngServiceTaskTechID + " AND dtmEndDate is not null");
                    for (int iLabourTech = 0; iLabourTech < labour2.Length; iLabourTech++)
                    {

                        dtmLabourStartTime = labour2[iLabourTech].Field<DateTime>("dtmStartDate");
                        dtmLabourStartTime = db.addTimeToDate(labour2[iLabourTech].Field<double>("dblStartTime"), dtmLabourStartTime);

                        dtmLabourStartDate = labour2[iLabourTech].Field<DateTime>("dtmStartDate");

                        if ((dtmLabourStartDate >= Convert.ToDateTime(dsRecords.tblSettings[0].startdate.ToString())) && (dtmLabourStartDate <= Convert.ToDateTime(dsRecords.tblSettings[0].enddate.ToString())))
                        {
                            // A labour entry joins the first row of the same assignment whose
                            // travel started on the same date and that has no labour yet;
                            // otherwise it gets its own row. Two labour entries on a day with one
                            // travel entry give one merged row and one labour-only row.
                            DataRow[] arrTechChecker = ds.tblTechTimesSummary.Select("lngServiceTaskTechID= " + lngServiceTaskTechID + " AND dtmTravelStartDate='" + dtmLabourStartDate + "' AND dtmLaborStartDate is null");
                            if (arrTechChecker.Length != 0)
                            {
                                arrTechChecker[0][3] = dtmLabourStartDate;
                                arrTechChecker[0][4] = dtmLabourStartTime.ToLongTimeString();

                                dtmLabourEndTime = labour2[iLabourTech].Field<DateTime>("dtmEndDate");
                                arrTechChecker[0][7] = dtmLabourEndTime;
                                dtmLabourEndTime = db.addTimeToDate(labour2[iLabourTech].Field<double>("dblEndTime"), dtmLabourEndTime);
                                arrTechChecker[0][8] = dtmLabourEndTime.ToLongTimeString();

                                TimeSpan ts3labour = dtmLabourEndTime.Subtract(dtmLabourStartTime);
                                arrTechChecker[0][11] = ts3labour.TotalHours;
                                arrTechChecker[0]["dtmGroupingDate"] = dtmLabourStartDate.Date;
                            }
                            else
                            {
                                DataSetServiceTechDetails.tblTechTimesSummaryRow arrNewRow2 = ds.tblTechTimesSummary.NewtblTechTimesSummaryRow();
                                arrNewRow2[0] = lngServiceTaskTechID;
                                arrNewRow2["Customer"] = sCompanyName;
                                arrNewRow2["TaskNumber"] = sTaskNumber;
                                arrNewRow2["TaskType"] = sTaskType;
                                arrNewRow2["ProviderName"] = sProviderName;
                                arrNewRow2["ProviderID"] = sProviderID;

                                arrNewRow2["dtmGroupingDate"] = dtmTravelStartDate.Date;
                                arrNewRow2[3] = dtmLabourStartDate;
                                arrNewRow2[4] = dtmLabourStartTime.ToLongTimeString();

                                dtmLabourEndTime = labour2[iLabourTech].Field<DateTime>("dtmEndDate");
                                arrNewRow2[7] = dtmLabourEndTime;
                                dtmLabourEndTime = db.addTimeToDate(labour2[iLabourTech].Field<double>("dblEndTime"), dtmLabourEndTime);
                                arrNewRow2[8] = dtmLabourEndTime.ToLongTimeString();

                                TimeSpan ts3labour = dtmLabourEndTime.Subtract(dtmLabourStartTime);
                                arrNewRow2[11] = ts3labour.TotalHours;
                                // For labour-only rows dtmGroupingDate ends up as the labour start
                                // date, the value assigned just before the row is added.
                                arrNewRow2["dtmGroupingDate"] = dtmLabourStartDate.Date;
                                ds.tblTechTimesSummary.AddtblTechTimesSummaryRow(arrNewRow2);
                            }


                        }
                    }

                }

                dtTask.Dispose();
                dtTaskT.Dispose();
                dtTaskL.Dispose();

            }
            catch (Exception e)
            {
                Program.WriteError(string.Format("ServiceCommon.addTechTimesSummary3 {0}", e.Message));
            }
        }
        /// <summary>
        /// Unlike the other summaries, reads assignments straight from tblServiceTaskTech in the
        /// database: every assignment whose travel started within the settings dates and whose
        /// labour has an end date, whether or not its task is among the report's tasks. Each gives
        /// one row with dates, times and the stored billed hours; task and customer texts are
        /// filled only when the task is in dsRecords1. A second pass sets dblMileage per provider
        /// and day.
        /// </summary>
        private static void addTechTimesSummary4(DataSetServiceTechDetails ds, DataSetStandardReport dsRecords, OleDbConnection dbConn)
        {
            try
            {
                OleDbCommand aOleDbCommand1 = new OleDbCommand();
                aOleDbCommand1.Connection = dbConn;
                aOleDbCommand1.Connection = dbConn;

                OleDbDataReader aOleDbDataReader1 = null;
                string sSQL = string.Format("SELECT * FROM tblServiceTaskTech WHERE (dtmTravelStartDate >='{0}' AND dtmTravelStartDate <='{1}') AND (dtmLabourEndDate is not null)", Convert.ToDateTime(dsRecords.tblSettings[0].startdate.ToString()), Convert.ToDateTime(dsRecords.tblSettings[0].enddate.ToString()));
                aOleDbDataReader1 = db.getDataReader(aOleDbCommand1, sSQL);
                while (aOleDbDataReader1.Read())
                {
                    long lngServiceTaskTechID = Convert.ToInt32(aOleDbDataReader1["lngServiceTaskTechID"]);
                    string sProviderID = aOleDbDataReader1["strProviderID"].ToString();
                    DateTime dtmTravelStartDate = Convert.ToDateTime(aOleDbDataReader1["dtmTravelStartDate"]).Date;
                    DateTime dtmTravelStartTime = db.addTimeToDate(Convert.ToDouble(aOleDbDataReader1["dblTravelStartTime"]), dtmTravelStartDate);
                    DateTime dtmTravelEndDate = Convert.ToDateTime(aOleDbDataReader1["dtmTravelEndDate"]).Date;
                    DateTime dtmTravelEndTime = db.addTimeToDate(Convert.ToDouble(aOleDbDataReader1["dblTravelEndTime"]), dtmTravelEndDate);
                    DateTime dtmLabourStartDate = Convert.ToDateTime(aOleDbDataReader1["dtmLabourStartDate"]).Date;
                    DateTime dtmLabourStartTime = db.addTimeToDate(Convert.ToDouble(aOleDbDataReader1["dblLabourStartTime"]), dtmLabourStartDate);
                    DateTime dtmLabourEndDate = Convert.ToDateTime(aOleDbDataReader1["dtmLabourEndDate"]).Date;
                    DateTime dtmLabourEndTime = db.addTimeToDate(Convert.ToDouble(aOleDbDataReader1["dblLabourEndTime"]), dtmLabourEndDate);

                    string sCustomerID = "";

                    string sTaskNumber = "";

                    string sTaskType = "";
                    string sProviderName = "";
                    string sCompanyName = "";
                    DataRow[] drTask = ds.tblServiceTask.Select("lngServiceTaskID=" + Convert.ToInt32(aOleDbDataReader1["lngServiceTaskID"]));
                    if (drTask.Length != 0)
                    {
                        sCustomerID = drTask[0].Field<string>("CustomerID");
                        sTaskNumber = drTask[0].Field<string>("strServiceTaskNumber");
                        sTaskType = drTask[0].Field<string>("strTaskType");
                        sProviderName = db.getDataField2("SELECT ProviderName FROM tblProviders WHERE ProviderID='" + sqlText(sProviderID) + "'");
                        sCompanyName = db.getDataField2("SELECT CompanyName FROM tblCustomers WHERE CustomerID='" + sqlText(sCustomerID) + "'");
                    }

                    DataSetServiceTechDetails.tblTechTimesSummaryRow arrNewRow = ds.tblTechTimesSummary.NewtblTechTimesSummaryRow();
                    arrNewRow[0] = lngServiceTaskTechID;
                    arrNewRow["Customer"] = sCompanyName;
                    arrNewRow["TaskNumber"] = sTaskNumber;
                    arrNewRow["TaskType"] = sTaskType;
                    arrNewRow["ProviderName"] = sProviderName;
                    arrNewRow["ProviderID"] = sProviderID;

                    arrNewRow["dtmGroupingDate"] = dtmTravelStartDate;
                    arrNewRow[1] = dtmTravelStartDate;
                    arrNewRow[2] = dtmTravelStartTime.ToLongTimeString();

                    arrNewRow[3] = dtmLabourStartDate;
                    arrNewRow[4] = dtmLabourStartTime.ToLongTimeString();

                    arrNewRow[5] = dtmTravelEndDate;
                    arrNewRow[6] = dtmTravelEndTime.ToLongTimeString();

                    arrNewRow[7] = dtmLabourEndDate;
                    arrNewRow[8] = dtmLabourEndTime.ToLongTimeString();

                    arrNewRow[10] = Convert.ToDouble(aOleDbDataReader1["dblBilledTravelHours"]);
                    arrNewRow[11] = Convert.ToDouble(aOleDbDataReader1["dblBilledLabourHours"]);

                    ds.tblTechTimesSummary.AddtblTechTimesSummaryRow(arrNewRow);

                }
                aOleDbDataReader1.Close();
                DataSetServiceTechDetails.tblTechTimesSummaryDataTable arr = ds.tblTechTimesSummary;


                // For each row still without Extra, queries the provider's earliest travel start
                // time and latest labour end time on that travel date across all assignments, and
                // writes the difference in hours to every summary row of that provider and date,
                // marking them with Extra "1" so the day is queried once. If those times convert
                // to 07:30 and 16:00, dblMileage is 8.5.
                for (int i1 = 0; i1 < arr.Count; i1++)
                {
                    if (string.IsNullOrEmpty(arr[i1].Field<string>("Extra")))
                    {
                        sSQL = string.Format("SELECT strProviderID, dtmTravelStartDate, MIN(dblTravelStartTime) AS StartTime, MAX(dblLabourEndTime) AS EndTime FROM tblServiceTaskTech WHERE strProviderID='{0}' AND dtmTravelStartDate='{1}' GROUP BY strProviderID, dtmTravelStartDate", sqlText(arr[i1].Field<string>("ProviderID")), arr[i1].Field<DateTime>("dtmTravelStartDate"));
                        aOleDbDataReader1 = db.getDataReader(aOleDbCommand1, sSQL);

                        aOleDbDataReader1.Read();
                        if (aOleDbDataReader1.HasRows)
                        {
                            TimeSpan miles1 = db.getTimeSpan(Convert.ToDouble(aOleDbDataReader1["StartTime"]));
                            TimeSpan miles2 = db.getTimeSpan(Convert.ToDouble(aOleDbDataReader1["EndTime"]));
                            double dblMiles = miles2.TotalHours - miles1.TotalHours;

                            DataRow[] arrTech2 = ds.tblTechTimesSummary.Select(string.Format("ProviderID='{0}' AND dtmTravelStartDate='{1}'", arr[i1].Field<string>("ProviderID"), arr[i1].Field<DateTime>("dtmTravelStartDate")));
                            foreach (DataRow row in arrTech2)
                            {
                                row.SetField("dblMileage", dblMiles);
                                row.SetField("Extra", "1");
                            }
                        }
                        aOleDbDataReader1.Close();
                    }
                }


            }
            catch (Exception e)
            {
                Program.WriteError(string.Format("ServiceCommon.addTechTimesSummary4 {0}", e.Message));
            }
        }




        /// <summary>
        /// Sets Extra on each summary row to the result of the query held in
        /// db.serviceField_CalriRio, narrowed to the row's task number; an empty result leaves
        /// Extra as it was. db.getCalriRioServiceField is called before that text is read. Every
        /// exception is absorbed without logging, so a failure leaves the remaining rows without
        /// Extra.
        /// </summary>
        private static void addServiceFieldCalririo(DataSetServiceTechDetails ds)
        {
            try
            {
                DataSetServiceTechDetails.tblTechTimesSummaryDataTable arr = ds.tblTechTimesSummary;
                db.getCalriRioServiceField();

                for (int i1 = 0; i1 < arr.Count; i1++)
                {
                    // The query text kept in db.serviceField_CalriRio must end in a WHERE clause so
                    // that the appended AND condition joins it.
                    string sResult = db.getDataField2(string.Format("{0} AND(tblServiceTask.strServiceTaskNumber = '{1}')", db.serviceField_CalriRio, sqlText(arr[i1].Field<string>("TaskNumber"))));

                    if (!string.IsNullOrEmpty(sResult))
                    {
                        arr[i1].SetField("Extra", sResult);
                    }

                }

            }
            catch (Exception)
            {
            }
        }


        /// <summary>
        /// Builds provider totals in tblData for VALROLIOCALC. Every assignment first gets its
        /// task's invoiced labour plus travel price, then that charge is split between the task's
        /// technicians by their share of the task's hours. Finally, per provider, industrial and
        /// retail assignments are totalled separately, with part amounts weighted by each
        /// assignment's share. Any exception is logged and ends the method, leaving later steps
        /// undone.
        /// </summary>
        private static void addValrolioCalculations(DataSetServiceTechDetails ds)
        {



            DataSetServiceTechDetails.tblServiceTaskTechDataTable arrTech = ds.tblServiceTaskTech;

            DataSetServiceTechDetails.tblProvidersDataTable arrProviders = ds.tblProviders;
            DataSetServiceTechDetails.tblServiceTaskDataTable arrTask = ds.tblServiceTask;


            try
            {

                for (int jj = 0; jj < arrTask.Count; jj++)
                {

                    // The prices come from invoice lines whose description begins with "Total
                    // Labor :" or "Total Travel :", as the LIKE patterns end in %. Every
                    // assignment of the task receives the sum, such as 300 + 100 = 400, before it
                    // is split below.
                    double dTempLabour = Convert.ToDouble(db.getDataField2("SELECT dblPrice FROM tblInvoiceLineItem WHERE strInvoiceNumber='" + sqlText(arrTask[jj].strInvoiceNumber) + "' AND strDescription Like 'Total Labor :%'"));
                    double dTempTravel = Convert.ToDouble(db.getDataField2("SELECT dblPrice FROM tblInvoiceLineItem WHERE strInvoiceNumber='" + sqlText(arrTask[jj].strInvoiceNumber) + "' AND strDescription Like 'Total Travel :%'"));

                    arrTech.Select(string.Format("[lngServiceTaskID] = {0}", arrTask[jj].lngServiceTaskID)).ToList().ForEach(r => r["dblTravelLaborCharge"] = dTempLabour + dTempTravel);


                }

                for (int ii = 0; ii < arrTech.Count; ii++)
                {
                    // Task totals are computed once per task: the first assignment of a task whose
                    // JobAssignedTechCount is still 0 writes the count and the summed labour and
                    // travel hours, each rounded to two places, to every assignment of that task,
                    // so later assignments of the task skip this block.
                    if (arrTech[ii].JobAssignedTechCount == 0)
                    {
                        int iTotalJobTechs = Convert.ToInt32(ds.tblServiceTaskTech.Compute("COUNT(lngServiceTaskTechID)", "lngServiceTaskID=" + arrTech[ii].lngServiceTaskID + ""));

                        double dTotalJobTechHrsL = Math.Round(Convert.ToDouble(ds.tblServiceTaskTech.Compute("SUM(dblTechLaborHrs)", "lngServiceTaskID=" + arrTech[ii].lngServiceTaskID + "")), 2);
                        double dTotalJobTechHrsT = Math.Round(Convert.ToDouble(ds.tblServiceTaskTech.Compute("SUM(dblTechTravelHrs)", "lngServiceTaskID=" + arrTech[ii].lngServiceTaskID + "")), 2);

                        arrTech.Select(string.Format("[lngServiceTaskID] = {0}", arrTech[ii].lngServiceTaskID)).ToList().ForEach(r =>
            {
                r["JobAssignedTechCount"] = iTotalJobTechs;
                r["TotalActualHrsJob"] = dTotalJobTechHrsL + dTotalJobTechHrsT;
            }
                );


                    }



                    double dTemp = 0;
                    // Share of the task: with more than one technician and hours on record, the
                    // assignment's hours over the task total, otherwise 1. Technicians with 3 and
                    // 1 hours get 0.75 and 0.25, turning a 400 charge into 300 and 100.
                    if (arrTech[ii].JobAssignedTechCount > 1 && arrTech[ii].TotalActualHrsJob > 0)
                    {
                        dTemp = (arrTech[ii].dblTechLaborHrs + arrTech[ii].dblTechTravelHrs) / arrTech[ii].TotalActualHrsJob;
                        arrTech[ii].SetField("TechPercentage", dTemp);
                    }
                    else
                    {
                        dTemp = 1;
                        arrTech[ii].SetField("TechPercentage", dTemp);
                    }

                    if (dTemp != 1)
                    {
                        arrTech[ii].SetField("dblTravelLaborCharge", arrTech[ii].dblTravelLaborCharge * dTemp);
                    }

                }



                for (int i1 = 0; i1 < arrProviders.Count; i1++)
                {

                    string sProviderID = arrProviders[i1].Field<string>("ProviderID");
                    string sProviderName = arrProviders[i1].Field<string>("ProviderName");
                    string sTEMP = "";



                    //industrial rates
                    sTEMP = "(LabourRate<>'Retail' AND LabourRate<>'Retail OT' AND LabourRate<>'Retail DT') AND strProviderID='" + sProviderID + "'";

                    //labour hours
                    int iType1Count = Convert.ToInt16(ds.tblServiceTaskTech.Compute("COUNT(lngServiceTaskTechID)", sTEMP));


                    // Industrial means any labour rate other than Retail, Retail OT and Retail DT.
                    // F1 counts assignments without PM and F2 those with PM, F3 is the summed
                    // split charge, F5 the summed mileage charge, and F6 to F9 sum part amounts by
                    // category group.
                    if (iType1Count > 0)
                    {
                        int iTemp1 = Convert.ToInt16(ds.tblServiceTaskTech.Compute("COUNT(lngServiceTaskTechID)", sTEMP + " AND PMPerformed=false"));
                        int iTemp2 = Convert.ToInt16(ds.tblServiceTaskTech.Compute("COUNT(lngServiceTaskTechID)", sTEMP + " AND PMPerformed=true"));

                        //travel hours
                        double dblTemp1 = Convert.ToDouble(ds.tblServiceTaskTech.Compute("SUM(dblTravelLaborCharge)", sTEMP));

                        //Mileage Charge
                        double dblTemp2 = Convert.ToDouble(ds.tblServiceTaskTech.Compute("SUM(dblMileageCharge)", sTEMP));

                        DataRow[] arrTech1;
                        double dblPM = 0;
                        double dblRZ = 0;
                        double dblRIV = 0;
                        double dbl1 = 0;
                        double dblPercentage = 1;

                        arrTech1 = ds.tblServiceTaskTech.Select(sTEMP);
                        // Part amounts are summed for each assignment's task and weighted by that
                        // assignment's share: 200 of Rates PM on a task where this technician has
                        // 0.25 adds 50. Only parts with a labour rate in the same group are
                        // counted, and a SUM with no match is DBNull, whose empty text skips the
                        // addition.
                        for (int j = 0; j < arrTech1.Length; j++)
                        {
                            int iTemp = arrTech1[j].Field<int>("lngServiceTaskID");
                            dblPercentage = arrTech1[j].Field<double>("TechPercentage");

                            //rates pm
                            string sResults = "TaskID=" + iTemp + " AND (LabourRate<>'Retail' AND LabourRate<>'Retail OT' AND LabourRate<>'Retail DT')";


                            object sumObject1;

                            sumObject1 = ds.tblParts.Compute("SUM(Amount)", sResults + string.Format(" AND Category='{0}'", ("Rates PM")));
                            if (sumObject1.ToString() != "")
                            {
                                dblPM += Convert.ToDouble(sumObject1) * dblPercentage;
                            }


                            //rates zone
                            object sumObject2;

                            sumObject2 = ds.tblParts.Compute("SUM(Amount)", sResults + string.Format(" AND Category='{0}'", ("Rates Zone")));
                            if (sumObject2.ToString() != "")
                            {
                                dblRZ += Convert.ToDouble(sumObject2) * dblPercentage;
                            }
                            //rates installs

                            object sumObject3;

                            sumObject3 = ds.tblParts.Compute("SUM(Amount)", sResults + string.Format(" AND (Category='{0}' OR Category='{1}')", ("Rates Installs ESI"), ("Rates Installs OL")));
                            if (sumObject3.ToString() != "")
                            {
                                dblRIV += Convert.ToDouble(sumObject3) * dblPercentage;
                            }
                            //parts
                            object sumObject4;

                            sumObject4 = ds.tblParts.Compute("SUM(Amount)", sResults + string.Format(" AND (Category='{0}' OR Category='{1}')", ("Retail Parts"), ("Industrial Parts")));
                            if (sumObject4.ToString() != "")
                            {
                                dbl1 += Convert.ToDouble(sumObject4) * dblPercentage;
                            }
                        }



                        // Sums are rounded to two places, except the mileage total in F5.
                        DataSetServiceTechDetails.tblDataRow arrNewData = ds.tblData.NewtblDataRow();

                        arrNewData["ProviderID"] = sProviderID;
                        arrNewData["LineType"] = "Industrial";
                        arrNewData["F1"] = iTemp1;
                        arrNewData["F2"] = iTemp2;
                        arrNewData["F3"] = Math.Round(dblTemp1, 2);
                        arrNewData["F5"] = dblTemp2;
                        arrNewData["F6"] = Math.Round((dblPM), 2);
                        arrNewData["F7"] = Math.Round((dblRZ), 2); ;
                        arrNewData["F8"] = Math.Round((dblRIV), 2); ;
                        arrNewData["F9"] = Math.Round((dbl1), 2); ;
                        arrNewData["ProviderName"] = sProviderName;

                        ds.tblData.AddtblDataRow(arrNewData);

                    }


                    //***************************************************************************
                    //Rectail Hours
                    //***************************************************************************
                    sTEMP = "(LabourRate='Retail' OR LabourRate='Retail OT' OR LabourRate='Retail DT') AND strProviderID='" + sProviderID + "'";

                    //labour hours
                    int iType6Count = Convert.ToInt16(ds.tblServiceTaskTech.Compute("COUNT(lngServiceTaskTechID)", sTEMP));


                    // Retail block: the same totals for assignments whose labour rate is Retail,
                    // Retail OT or Retail DT, written with LineType "Retail". A provider with both
                    // kinds gets two tblData rows; one with neither gets none.
                    if (iType6Count > 0)
                    {
                        int iTemp1 = Convert.ToInt16(ds.tblServiceTaskTech.Compute("COUNT(lngServiceTaskTechID)", sTEMP + " AND PMPerformed=false"));
                        int iTemp2 = Convert.ToInt16(ds.tblServiceTaskTech.Compute("COUNT(lngServiceTaskTechID)", sTEMP + " AND PMPerformed=true"));

                        //travel hours
                        double dblTemp5 = Convert.ToDouble(ds.tblServiceTaskTech.Compute("SUM(dblTravelLaborCharge)", sTEMP));

                        //Mileage Charge
                        double dblTemp6 = Convert.ToDouble(ds.tblServiceTaskTech.Compute("SUM(dblMileageCharge)", sTEMP));

                        DataRow[] arrTech1;
                        double dblPM = 0;
                        double dblRZ = 0;
                        double dblRIV = 0;
                        double dbl1 = 0;
                        double dblPercentage = 1;

                        arrTech1 = ds.tblServiceTaskTech.Select(sTEMP);
                        for (int j = 0; j < arrTech1.Length; j++)
                        {
                            int iTemp = arrTech1[j].Field<int>("lngServiceTaskID");
                            dblPercentage = arrTech1[j].Field<double>("TechPercentage");

                            //rates pm
                            string sResults = "TaskID=" + iTemp + " AND (LabourRate='Retail' OR LabourRate='Retail OT' OR LabourRate='Retail DT')";


                            object sumObject1;

                            sumObject1 = ds.tblParts.Compute("SUM(Amount)", sResults + string.Format(" AND Category='{0}'", ("Rates PM")));
                            if (sumObject1.ToString() != "")
                            {
                                dblPM += Convert.ToDouble(sumObject1) * dblPercentage;
                            }

                            object sumObject2;

                            sumObject2 = ds.tblParts.Compute("SUM(Amount)", sResults + string.Format(" AND Category='{0}'", ("Rates Zone")));
                            if (sumObject2.ToString() != "")
                            {
                                dblRZ += Convert.ToDouble(sumObject2) * dblPercentage;
                            }
                            object sumObject3;

                            sumObject3 = ds.tblParts.Compute("SUM(Amount)", sResults + string.Format(" AND (Category='{0}' OR Category='{1}')", ("Rates Installs ESI"), ("Rates Installs OL")));
                            if (sumObject3.ToString() != "")
                            {
                                dblRIV += Convert.ToDouble(sumObject3) * dblPercentage;
                            }

                            object sumObject4;

                            sumObject4 = ds.tblParts.Compute("SUM(Amount)", sResults + string.Format(" AND (Category='{0}' OR Category='{1}')", ("Retail Parts"), ("Industrial Parts")));
                            if (sumObject4.ToString() != "")
                            {
                                dbl1 += Convert.ToDouble(sumObject4) * dblPercentage;
                            }
                        }



                        DataSetServiceTechDetails.tblDataRow arrNewData = ds.tblData.NewtblDataRow();

                        arrNewData["ProviderID"] = sProviderID;
                        arrNewData["LineType"] = "Retail";
                        arrNewData["F1"] = iTemp1;
                        arrNewData["F2"] = iTemp2;
                        arrNewData["F3"] = Math.Round(dblTemp5, 2);
                        arrNewData["F5"] = dblTemp6;
                        arrNewData["F6"] = Math.Round((dblPM), 2);
                        arrNewData["F7"] = Math.Round((dblRZ), 2); ;
                        arrNewData["F8"] = Math.Round((dblRIV), 2); ;
                        arrNewData["F9"] = Math.Round((dbl1), 2); ;
                        arrNewData["ProviderName"] = sProviderName;

                        ds.tblData.AddtblDataRow(arrNewData);

                    }


                }



                arrTech.Dispose();
                arrProviders.Dispose();
            }
            catch (Exception e)
            {
                Program.WriteError(string.Format("ServiceCommon.addValrolioCalculations {0}", e.Message));

            }
        }


        /// <summary>
        /// Splits a bonus on the invoice amount between the technicians of one task. The cap is
        /// Field1 of the row keyed by the invoice number in the table that tblUserTables names for
        /// INVSB and BONUS MODULE; no table, no row or a cap of 0 leaves dblCalculatedField
        /// untouched. Each rate is the provider's dblBonus times a task-type multiplier; rates
        /// adding up to more than the cap are scaled so they total the cap, and each assignment
        /// gets the invoice amount times its scaled rate.
        /// </summary>
        private static void getTechBonusModule(double dblInvoiceAmount, long lngServiceTaskID, string sTaskType, string sInvoiceID, DataSetServiceTechDetails ds)
        {
            try
            {
                double dblRate = 0;
                double dblConvertedRate = 0;
                double dblConvertedTotalRate = 0;
                double dblMultiplyer = 1;


                double dblMultiplyer2 = 1;
                string sTableName = "";
                string sAmount = "";

                sTableName = db.getDataField2("SELECT strTableName FROM tblUserTables WHERE strCategory='INVSB' AND strDescription ='BONUS MODULE'");

                if (!String.IsNullOrEmpty(sTableName))
                {
                    sAmount = db.getDataField2(string.Format("SELECT Field1 FROM {0} WHERE strPrimaryKey = '{1}'", sTableName, sqlText(sInvoiceID)));
                    if (!String.IsNullOrEmpty(sAmount))
                    {
                        dblConvertedRate = Convert.ToDouble(sAmount);
                    }
                }

                if (dblConvertedRate == 0)
                {
                    return;
                }

                // HOLIDAY doubles every rate. For PRESSURE GEAR ONLY the multiplier is 2 when the
                // provider's sPosition is GENERAL OPERATOR (GO) and 0.5 otherwise; both tests
                // compare upper-cased text. Other task types use 1.
                if (sTaskType.ToUpper().Equals("HOLIDAY"))
                {
                    dblMultiplyer2 = 2;
                }


                DataRow[] arrLabours = ds.tblServiceTaskTech.Select("lngServiceTaskID = " + lngServiceTaskID);

                for (int i = 0; i < arrLabours.Length; i++)
                {

                    DataRow[] rates = ds.tblProviders.Select("ProviderID='" + arrLabours[i].Field<string>("strProviderID") + "'");
                    if (rates.Length > 0)
                    {
                        if (sTaskType.ToUpper().Equals("PRESSURE GEAR ONLY"))
                        {
                            if (rates[0].Field<string>("sPosition").ToUpper().Equals("GENERAL OPERATOR (GO)"))
                            {
                                dblMultiplyer2 = 2;
                            }
                            else
                            {
                                dblMultiplyer2 = 0.5;
                            }
                        }

                        dblConvertedTotalRate += rates[0].Field<double>("dblBonus") * dblMultiplyer2;
                    }



                }

                // With a cap of 0.10 and rates of 0.06 and 0.08, the total 0.14 gives a factor of
                // 0.10 / 0.14, so the rates become about 0.0429 and 0.0571 and an invoice of 1000
                // yields about 42.86 and 57.14. At or under the cap the factor stays 1.
                if (dblConvertedTotalRate > dblConvertedRate)
                {
                    dblMultiplyer = dblConvertedRate / dblConvertedTotalRate;
                }

                // The second pass recomputes each rate with the same multipliers; an assignment
                // whose provider row is absent gets rate 0 and so a calculated field of 0.
                for (int i = 0; i < arrLabours.Length; i++)
                {
                    dblRate = 0;
                    DataRow[] rates = ds.tblProviders.Select("ProviderID='" + arrLabours[i].Field<string>("strProviderID") + "'");
                    if (rates.Length > 0)
                    {
                        if (sTaskType.ToUpper().Equals("PRESSURE GEAR ONLY"))
                        {
                            if (rates[0].Field<string>("sPosition").ToUpper().Equals("GENERAL OPERATOR (GO)"))
                            {
                                dblMultiplyer2 = 2;
                            }
                            else
                            {
                                dblMultiplyer2 = 0.5;
                            }
                        }
                        dblRate = rates[0].Field<double>("dblBonus") * dblMultiplyer2;
                    }
                    arrLabours[i]["dblCalculatedField"] = dblInvoiceAmount * (dblRate * dblMultiplyer);
                }
            }
            catch (Exception e)
            {
                Program.WriteError(string.Format("ServiceCommon.getTechBonusModule {0}", e.Message));
                return;
            }
        }


        /// <summary>
        /// Returns true as soon as any labour entry of the assignment starts or ends on a date for
        /// which Utils.IsHoliday returns true; with no entries, or on an exception, which is
        /// logged, it returns false.
        /// </summary>
        private static bool checkTechTimeHoliday(long lngServiceTaskTechID, DataSetServiceTechDetails ds)
        {

            try
            {
                bool bHoliday = false;
                DataRow[] arrLabours = ds.tblServiceTaskLabour.Select("lngServiceTaskTechID=" + lngServiceTaskTechID);
                for (int i = 0; i < arrLabours.Length; i++)
                {
                    if (Utils.IsHoliday(arrLabours[i].Field<DateTime>("dtmStartDate")))
                    {
                        bHoliday = true;
                        break;
                    }
                    if (Utils.IsHoliday(arrLabours[i].Field<DateTime>("dtmEndDate")))
                    {
                        bHoliday = true;
                        break;
                    }
                }
                return bHoliday;

            }
            catch (Exception e)
            {
                Program.WriteError(string.Format("ServiceCommon.checkTechTimeHoliday {0}", e.Message));
                return false;
            }
        }

        /// <summary>
        /// Counts a provider's days off for the report: each time-off record whose start date lies
        /// between the settings start and end dates is walked day by day from its start to its end,
        /// both included, counting every day for which Utils.isWorkingDate returns true. Any
        /// exception is logged and gives 0.
        /// </summary>
        private static double calculateDaysOff(string sProviderID, OleDbConnection dbConn, DataSetServiceTechDetails ds, DataSetStandardReport dsRecords)
        {

            try
            {
                double iCount = 0;


                DateTime dtmStart = Convert.ToDateTime(dsRecords.tblSettings[0].startdate.ToString());
                DateTime dtmEnd = Convert.ToDateTime(dsRecords.tblSettings[0].enddate.ToString());

                // tblTechTimeOffDays is cleared on every call, which is once per assignment row.
                ds.tblTechTimeOffDays.Clear();

                string sSQL = "SELECT tblProvidersTimeOff.* FROM tblProvidersTimeOff WHERE " +
                    "(((tblProvidersTimeOff.ProviderID)='" + sqlText(sProviderID) + "') AND " +
                              "((tblProvidersTimeOff.dtmStartDate) " +
                              "Between '" + dtmStart + "' And '" + dtmEnd + "'))";


                OleDbCommand aOleDbCommand1 = new OleDbCommand();
                aOleDbCommand1.Connection = dbConn;


                OleDbDataReader aOleDbDataReader1 = db.getDataReader(aOleDbCommand1, sSQL);

                while (aOleDbDataReader1.Read())
                {
                    // A record spanning five days of which Utils.isWorkingDate accepts four adds
                    // 4; a record whose end date is before its start date adds nothing.
                    for (DateTime date = Convert.ToDateTime(aOleDbDataReader1["dtmStartDate"]); date <= Convert.ToDateTime(aOleDbDataReader1["dtmEndDate"]); date = date.AddDays(1))
                    {


                        if (Utils.isWorkingDate(date))
                        {
                            iCount++;
                        }

                    }
                }


                aOleDbDataReader1.Close();
                aOleDbCommand1.Dispose();
                return iCount;



            }
            catch (Exception e)
            {
                Program.WriteError(string.Format("ServiceCommon.calculateDaysOff {0}", e.Message));
                return 0;
            }
        }
        #region CalcBilledDollars
        /// <summary>
        /// Prices dblHours at the labour rate whose LaborCode is sRateID, on its own connection.
        /// The first block is rounded up to 5, 10, 15, 30, 45 or 60 minutes and priced from the
        /// matching Min column; the rest is taken in blocks of up to 60 minutes, each rounded up to
        /// a multiple of 5 and priced from the matching Next column. Zero hours returns 0 without a
        /// query; no rate row or an error returns what was priced so far.
        /// </summary>
        public static double CalcBilledDollars(double dblHours, string sRateID)
        {
            OleDbConnection aOleDbConnection = new OleDbConnection(db.ConnectionString);
            aOleDbConnection.Open();
            OleDbCommand aOleDbCommand = new OleDbCommand();
            aOleDbCommand.Connection = aOleDbConnection;

            if (dblHours == 0)
            {
                aOleDbCommand.Dispose();
                aOleDbConnection.Close();
                return 0;
            }
            double dblBilledDollars = 0;

            try
            {
                double dblTotalMinutes = dblHours * 60;

                double dblTemp = dblTotalMinutes;
                double dblCurrentTaken = 0;

                OleDbDataReader aOleDbDataReader1 = db.getDataReader(aOleDbCommand, "SELECT tblLaborRate.* FROM tblLaborRate WHERE (((tblLaborRate.LaborCode)='" + sqlText(sRateID) + "'))");
                aOleDbDataReader1.Read();

                if (aOleDbDataReader1.HasRows)
                {
                    // First block: more than 45 minutes takes 60, more than 30 up to 45 takes 45,
                    // more than 15 up to 30 takes 30, more than 10 up to 15 takes 15, more than 5
                    // up to 10 takes 10, and 5 or less takes 5, so the column read is Min5, Min10,
                    // Min15, Min30, Min45 or Min60.
                    if (dblTotalMinutes > 60)
                    {
                        dblCurrentTaken = 60;
                    }
                    else if (dblTotalMinutes > 45)
                    {
                        dblCurrentTaken = 60;
                    }
                    else if (dblTotalMinutes > 30)
                    {
                        dblCurrentTaken = 45;
                    }
                    else if (dblTotalMinutes > 15)
                    {
                        dblCurrentTaken = 30;
                    }
                    else if (dblTotalMinutes > 10)
                    {
                        dblCurrentTaken = 15;
                    }
                    else if (dblTotalMinutes > 5)
                    {
                        dblCurrentTaken = 10;
                    }
                    else
                    {
                        dblCurrentTaken = 5;
                    }

                    dblBilledDollars = Convert.ToDouble(aOleDbDataReader1["Min" + dblCurrentTaken.ToString()]);
                    dblTemp -= dblCurrentTaken;
                    // An exact fit ends here, so 0.5 hours is 30 minutes priced from Min30 alone.
                    // When the first block is larger than the time, dblTemp goes negative and the
                    // loop below does not run: 20 minutes is charged as Min30.
                    if (dblTemp == 0)
                    {
                        aOleDbDataReader1.Close();
                        aOleDbDataReader1.Dispose();
                        return dblBilledDollars;
                    }

                    // The rest is taken in chunks of at most 60, each rounded up to a multiple of
                    // 5: 1.5 hours is Min60 plus Next30, and 2.25 hours is Min60, Next60 and
                    // Next15.
                    while (dblTemp > 0)
                    {

                        if (dblTemp > 60)
                        {
                            dblCurrentTaken = 60;
                        }
                        else if (dblTemp > 55)
                        {
                            dblCurrentTaken = 60;
                        }
                        else if (dblTemp > 50)
                        {
                            dblCurrentTaken = 55;
                        }
                        else if (dblTemp > 45)
                        {
                            dblCurrentTaken = 50;
                        }
                        else if (dblTemp > 40)
                        {
                            dblCurrentTaken = 45;
                        }
                        else if (dblTemp > 35)
                        {
                            dblCurrentTaken = 40;
                        }
                        else if (dblTemp > 30)
                        {
                            dblCurrentTaken = 35;
                        }
                        else if (dblTemp > 25)
                        {
                            dblCurrentTaken = 30;
                        }
                        else if (dblTemp > 20)
                        {
                            dblCurrentTaken = 25;
                        }
                        else if (dblTemp > 15)
                        {
                            dblCurrentTaken = 20;
                        }
                        else if (dblTemp > 10)
                        {
                            dblCurrentTaken = 15;
                        }
                        else if (dblTemp > 5)
                        {
                            dblCurrentTaken = 10;
                        }
                        else
                        {
                            dblCurrentTaken = 5;
                        }
                        dblTemp -= dblCurrentTaken;
                        dblBilledDollars += Convert.ToDouble(aOleDbDataReader1["Next" + dblCurrentTaken.ToString()]);
                    }

                }
                aOleDbDataReader1.Close();
            }
            catch (Exception e1)
            {
                Program.WriteError(string.Format("EstimateXML.CalcBilledDollars{0}", e1.Message));
            }
            finally
            {
                // finally runs on every path after the zero-hours check, including the return
                // inside the try, so the command and connection are always released there.
                aOleDbCommand.Dispose();
                aOleDbConnection.Close();
            }
            return dblBilledDollars;
        }
        #endregion
    }
}
