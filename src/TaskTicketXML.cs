/*
 * Builds a typed task-ticket dataset for one service task and writes it, with its schema, as an
 * XML file in a listening folder for a report printer. doXML reads, mostly over one OleDb
 * connection, the preferences, technician times, task header, service request, equipment, weight
 * kits, custom fields, parts, expenses and daily hours. For tasks still open it recomputes labour,
 * travel, parts and expense charges and tax; otherwise it uses the amounts stored on the task. The
 * report's function name decides which extras are added, and it sends the bonus report to
 * getTaskBonus instead. doBatchProcess calls doXML for each print-filter entry and appends a print
 * record to a batch index, while single tickets register email recipients and move a per-report
 * index file. All of this relies on static state in Program and db, such as the connection string,
 * report name, shared file name and folders.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Globalization;
using System.IO;

namespace ZenriLia
{
    /// <summary>
    /// All members except doDataSet are static. The class keeps no fields of its own; methods pass
    /// data through parameters, the returned dataset and the static Program and db members.
    /// </summary>
    class TaskTicketXML
    {
        /// <summary>
        /// sTaskID must parse as an integer, since it is formatted straight into the SQL text.
        /// ysnXMLDataset false hands off to doDB and returns null. ysnCreateFile writes the XML
        /// file, and ysnIsBatch skips the per-ticket email and index move. Any exception is logged
        /// with the last SQL text and gives null. For the bonus report an empty dataset is
        /// returned, because getTaskBonus writes its own file.
        /// </summary>
        public static DataSetTaskTicket doXML(string sTaskID, bool ysnXMLDataset, bool ysnIsBatch, bool ysnCreateFile)
        {
            // Holds the most recent query text so that the catch block can log it together with
            // the error message.
            string sql = "";
            string sShipToID = "";
            string sBillToID = "";
            string sServiceTaskWS = "";
            // Underscore placeholder printed for any time, date or meter reading that has no
            // value, so the ticket shows a line instead of an empty cell.
            string sBlank = "________________";
            DateTime TStartTime = DateTime.MinValue;
            DateTime TEndTime = DateTime.MinValue;
            DateTime CompletedTime = DateTime.MinValue;
            DateTime ServiceRequestStartTime = DateTime.MinValue;
            DateTime ServiceTaskScheduledTime = DateTime.MinValue;
            DateTime LStartTime = DateTime.MinValue;
            string DisplayTStartTime = sBlank;
            string DisplayTEndTime = sBlank;
            string DisplayCompletedTime = sBlank;
            string DisplayLStartTime = sBlank;
            int intTotalMileage = 0;
            DateTime dtmTaskStartDate = DateTime.MinValue;
            string DisplayTaskStartDate = sBlank;
            double dblBilledParts = 0.0;
            double dblBilledLabour = 0.0;
            double dblBilledTravel = 0.0;
            double dblPartsTax = 0.0;
            // Set to true only when the stored task's ysnOpen is false. It then marks that stored
            // billed amounts were used, and it ends up in the yShowCharges column.
            bool ysnOpen = false;
            bool ysnBilled = false;
            long lngServiceRequestID = 0;
            int lngSEID = 0;
            int lngSECID = 0;
            double ServiceCharge = 0.0;
            double equipmentcharges = 0.0;
            int iDefaultTravelTaxCat = 0;
            int iDefaultLabourTaxCat = 0;
            int iServiceBillingTaxGroup = 0;
            int iServiceDeptTaxGroup = 0;
            bool ysnTaxByLineItem = false;
            bool ysnRateByTechnician = false;
            double dblServiceCharge = 0.0;

            // Created before the early returns, so the bonus branch still returns a non-null
            // instance with no rows.
            DataSetTaskTicket ds = new DataSetTaskTicket();

            // Reports without a dataset take the email-only route: doDB registers recipients and
            // moves the index file, no XML is produced, and callers get null.
            if (ysnXMLDataset == false)
            {
                TaskTicketXML.doDB(sTaskID);
                return null;
            }

            // Declared outside the try so that the finally block can close it whichever branch
            // runs or throws. It stays null when checkTaskID throws first, which the
            // null-conditional close allows for.
            OleDbConnection dbConn = null;
            try
            {
                // Throws FormatException for anything that is not an integer. The catch below logs
                // it and returns null before any connection is opened.
                checkTaskID(sTaskID);
                // This connection serves the main sequence of queries. Each reader is closed
                // before the next query runs on the same command.
                dbConn = new OleDbConnection(db.ConnectionString);
                dbConn.Open();
                OleDbCommand dbCommand = new OleDbCommand();
                dbCommand.Connection = dbConn;     

                // The upper-cased FunctionName steers the rest. TASKBONUSREPORT switches to the
                // bonus report, while the substrings READINGS, _LAST and _ROUNDNEARESTHALF add
                // meter readings, the previous task on the equipment, and half-hour rounding of
                // hours. A null Program.sReportName is matched as an empty path, and quotes in it
                // are doubled for the SQL literal.
                String sFunctionName = db.getDataField(dbCommand, string.Format("SELECT FunctionName FROM tblReport WHERE tblReport.sReportPath='{0}'", (Program.sReportName ?? "").Replace("'", "''"))).ToUpper();

                // The bonus report builds and writes its own DataSetServiceGeneral file, so
                // nothing is added to ds. The empty dataset is returned after finally closes the
                // connection.
                if (sFunctionName == "TASKBONUSREPORT")
                {
                    TaskTicketXML.getTaskBonus(sTaskID,dbCommand);
                }
                else 
                {
                    //Get preferences for tax calculation
                    sql = "SELECT lngDefaultTravelTaxCat, lngDefaultLabourTaxCat, intServiceBillingTaxGroup, lngServiceDeptTaxGroup, ysnTaxByLineItem, ysnRateByTechnician FROM tblPreferences";
                    // Only the first preferences row is read. With no row, the tax categories and
                    // groups stay 0 and both flags stay false, so calcTaxRate uses department
                    // group 0 and charges are billed by rate code rather than per technician.
                    OleDbDataReader dr = db.getDataReader(dbCommand, sql);
                    dr.Read();
                    if (dr.HasRows)
                    {
                        iDefaultLabourTaxCat = Convert.ToInt32(dr["lngDefaultLabourTaxCat"]);
                        iDefaultTravelTaxCat = Convert.ToInt32(dr["lngDefaultTravelTaxCat"]);
                        iServiceBillingTaxGroup = Convert.ToInt32(dr["intServiceBillingTaxGroup"]);
                        iServiceDeptTaxGroup = Convert.ToInt32(dr["lngServiceDeptTaxGroup"]);
                        ysnTaxByLineItem = Convert.ToBoolean(dr["ysnTaxByLineItem"]);
                        ysnRateByTechnician = Convert.ToBoolean(dr["ysnRateByTechnician"]);
                    }
                    dr.Close();

                    //Get Technician List
                    sServiceTaskWS = TaskTicketXML.getTechnicianList(sTaskID, dbCommand);

                    //Get Time used
                    sql = "SELECT tblServiceTaskTech.lngServiceTaskID, Min(tblServiceTaskTech.dblTravelStartTime) AS TStartTime, Min(tblServiceTaskTech.dblLabourStartTime) AS LStartTime, Max(tblServiceTaskTech.dblTravelEndTime) AS TEndTime, Max(tblServiceTaskTech.dblLabourEndTime) AS CompletedTime, Min(tblServiceTaskTech.dtmTravelStartDate) AS StartDate, Sum(tblServiceTaskTech.intMileage) AS intTotalMileage ";
                    // Aggregates all technician rows of the task into one row: earliest travel and
                    // labour starts, latest travel and labour ends, earliest travel start date and
                    // summed mileage. HAVING filters after grouping, so a task without technician
                    // rows returns no row and every time keeps DateTime.MinValue.
                    sql += string.Format("FROM tblServiceTaskTech GROUP BY tblServiceTaskTech.lngServiceTaskID HAVING (((tblServiceTaskTech.lngServiceTaskID)={0}))", sTaskID);
                    dr = db.getDataReader(dbCommand, sql);
                    dr.Read();
                    if (dr.HasRows)
                    {
                        // An aggregate is null when no technician entered that time, so only
                        // non-empty values are converted. Each is placed onto DateTime.MinValue by
                        // db.addTimeToDate, so an untouched MinValue later means no time was
                        // recorded.
                        if (!string.IsNullOrEmpty(dr["TStartTime"].ToString()))
                        {
                            TStartTime = db.addTimeToDate(Convert.ToDouble(dr["TStartTime"]), TStartTime);
                        }

                        if (!string.IsNullOrEmpty(dr["TEndTime"].ToString()))
                        {
                            TEndTime = db.addTimeToDate(Convert.ToDouble(dr["TEndTime"]), TEndTime);
                        }

                        if (!string.IsNullOrEmpty(dr["CompletedTime"].ToString()))
                        {
                            CompletedTime = db.addTimeToDate(Convert.ToDouble(dr["CompletedTime"]), CompletedTime);
                        }

                        if (!string.IsNullOrEmpty(dr["LStartTime"].ToString()))
                        {
                            LStartTime = db.addTimeToDate(Convert.ToDouble(dr["LStartTime"]), LStartTime);
                        }

                        if (!string.IsNullOrEmpty(dr["intTotalMileage"].ToString()))
                        {
                            intTotalMileage = Convert.ToInt16(dr["intTotalMileage"]);
                        }
                    }
                    dr.Close();

                    // Main header query for the task. Its column order must match the tblTask
                    // columns, because the loop below copies values by ordinal. The null columns
                    // such as Technicians, the time columns and CompletedMeter only reserve
                    // ordinals that the loop fills with computed text. A task with several meter
                    // readings yields several rows, and only the first is read.
                    sql = "SELECT tblServiceTask.strServiceTaskNumber, tblServiceTask.memDescription, tblServiceTask.memWorkPerformed, tblServiceTask.ysnPMPerformed, tblServiceTaskType.strServiceCode, tblServiceEquipment.strSerialNumber, tblServiceRequest.dtmServiceRequestStartDate,  ";
                    sql += "tblServiceTask.dtmServiceTaskScheduledDate, tblServiceRequest.strBillTo, tblCustomers.CompanyName, tblServiceRequest.lngServiceRequestID, tblServiceTask.strCustomerPONumber,  (isnull([tblRequester].[FirstName],'') + ' ' + isnull([tblRequester].[LastName],'')) as RequesterName, tblRequester.Phone, tblRequester.intExtension, tblRequester.strRequesterEmail, tblServiceEquipment.strDescription, ";
                    sql += "tblServiceEquipment.strLocation, tblServiceEquipment.strUnitID, tblMCMN.strModelClass + ' / ' + tblMCMN.strModelNumber as MCMN, tblServiceEquipmentContract.strContractID, tblServiceEquipmentContract.strDescription, null AS Technicians, tblServiceTask.dtmServiceTaskStartDate as StartDate, null as dblServiceTaskStartTime, null as dblServiceTaskEndTime, null as CompletedTime, ";
                    sql += "tblServiceEquipmentMeterReading.lngMeterReading, null AS CompletedMeter, tblServiceTask.memNextTaskComments, 0 AS ysnContract, tblServiceTask.ysnInHouse, tblServiceTask.lngServiceTaskID, tblServiceTask.ysnOpen, tblServiceRequest.strShipTo, tblServiceTask.lngSECID, tblServiceTask.lngSEID, tblServiceTask.dblBilledParts, tblServiceTask.dblBilledLabour, tblServiceTask.dblBilledTravel, tblServiceTask.dblExpenseAmount, tblServiceRequest.dblServiceRequestStartTime, tblServiceTask.dblServiceTaskScheduledTime, tblServiceTask.sCreatedUser, tblServiceTask.strInvoiceNumber, tblServiceTask.dblTravelSurcharge, tblServiceTask.dblLabourSurcharge, tblServiceTask.dtmServiceTaskCreatedDate, tblServiceTask.dblServiceTaskCreatedTime, tblServiceTask.strLabourRateID, tblServiceTask.strTravelRateID, tblServiceTask.intLabourIncludedFlag, tblServiceTask.intTravelIncludedFlag, tblServiceStatus.sStatusName, tblServiceTask.memInvoiceComments, tblRegion.strRegionID, tblRegion.strRegionName, tblServiceTask.memReference, tblServiceTask.dblServiceTaskETTR, tblServiceTask.lngReferenceID, tblCustomers.Comments,tblServiceTask.ysnCallBack,tblServiceTask.ysnProblemAlert,tblServiceTask.ysnPMDue, tblServiceTask.dblServiceCharge, tblServiceTask.ysnUseSECharge ";
                    sql += " FROM tblRequester RIGHT OUTER JOIN tblRegion RIGHT OUTER JOIN tblCustomers AS tblCustomers_1 ON tblRegion.strRegionID = tblCustomers_1.strRegionID RIGHT OUTER JOIN tblMCMN RIGHT OUTER JOIN tblServiceTaskType RIGHT OUTER JOIN tblServiceEquipment RIGHT OUTER JOIN               tblServiceEquipmentContract RIGHT OUTER JOIN tblServiceRequest INNER JOIN tblServiceTask ON tblServiceRequest.lngServiceRequestID = tblServiceTask.lngServiceRequestID ON tblServiceEquipmentContract.lngSECID = tblServiceTask.lngSECID ON tblServiceEquipment.lngSEID = tblServiceTask.lngSEID ON tblServiceTaskType.lngServiceTaskTypeID = tblServiceTask.lngServiceTaskTypeID ON tblMCMN.lngMCMNID = tblServiceEquipment.lngMCMNID INNER JOIN tblCustomers ON tblServiceRequest.strBillTo = tblCustomers.CustomerID ON tblCustomers_1.CustomerID = tblServiceRequest.strShipTo ON tblRequester.RequesterID = tblServiceRequest.lngRequesterID LEFT OUTER JOIN tblServiceEquipmentMeterReading ON tblServiceTask.lngServiceTaskID = tblServiceEquipmentMeterReading.lngServiceTaskID LEFT OUTER JOIN tblServiceStatus ON tblServiceTask.lngServiceStatusID = tblServiceStatus.lngID ";
                    sql += string.Format("WHERE (((tblServiceTask.lngServiceTaskID)={0}))", sTaskID);
                    dr = db.getDataReader(dbCommand, sql);
                    dr.Read();
                    if (dr.HasRows)
                    {
                        DataSetTaskTicket.tblTaskRow row = ds.tblTask.NewtblTaskRow();
                        bool ysnUseSECharge = Convert.ToBoolean(dr["ysnUseSECharge"]);
                        // Kept for the service request query further down. When the task is not
                        // found it stays 0.
                        lngServiceRequestID = Convert.ToInt32(dr["lngServiceRequestID"]);
                        if (!string.IsNullOrEmpty(dr["dblServiceRequestStartTime"].ToString()))
                        {
                            ServiceRequestStartTime = db.addTimeToDate(Convert.ToDouble(dr["dblServiceRequestStartTime"]), ServiceRequestStartTime);
                        }
                        if (!string.IsNullOrEmpty(dr["dblServiceTaskScheduledTime"].ToString()))
                        {
                            ServiceTaskScheduledTime = db.addTimeToDate(Convert.ToDouble(dr["dblServiceTaskScheduledTime"]), ServiceTaskScheduledTime);

                        }
                        // The StartDate column holds the task's own start date and is printed as a
                        // short date. Without a value the placeholder is kept.
                        if (!string.IsNullOrEmpty(dr["StartDate"].ToString()))
                        {
                            DisplayTaskStartDate = string.Format("{0:d}", dr["StartDate"]);
                        }
                        if (!string.IsNullOrEmpty(dr["lngSEID"].ToString()))
                        {
                            lngSEID = Convert.ToInt32(dr["lngSEID"]);
                        }
                        // The creation date plus the creation time become dtmTaskStartDate, which
                        // serves only as the cut-off for getLastSETask. Without a creation date it
                        // stays DateTime.MinValue.
                        if (!string.IsNullOrEmpty(dr["dtmServiceTaskCreatedDate"].ToString()))
                        {
                            dtmTaskStartDate = Convert.ToDateTime(dr["dtmServiceTaskCreatedDate"]);
                            if (!string.IsNullOrEmpty(dr["dblServiceTaskCreatedTime"].ToString()))
                            {
                                dtmTaskStartDate = db.addTimeToDate(Convert.ToDouble(dr["dblServiceTaskCreatedTime"]), dtmTaskStartDate);
                            }
                        }

                        // Times still equal to DateTime.MinValue were never set from the
                        // technician aggregates and print as the placeholder. The others print
                        // with the long-time pattern of the current culture.
                        if (TStartTime.Equals(DateTime.MinValue) == false)
                        {
                            DisplayTStartTime = string.Format("{0:T}", TStartTime);
                        }
                        if (TEndTime.Equals(DateTime.MinValue) == false)
                        {
                            DisplayTEndTime = string.Format("{0:T}", TEndTime);
                        }
                        if (CompletedTime.Equals(DateTime.MinValue) == false)
                        {
                            DisplayCompletedTime = string.Format("{0:T}", CompletedTime);
                        }
                        if (LStartTime.Equals(DateTime.MinValue) == false)
                        {
                            DisplayLStartTime = string.Format("{0:T}", LStartTime);
                        }

                        // A task stored as not open uses the amounts already saved on it, with
                        // dblExpenseAmount standing in for the service charge. An open task has
                        // its charges recomputed from parts, technician hours, expenses and
                        // equipment.
                        if (Convert.ToBoolean(dr["ysnOpen"]) == false)
                        {
                            ysnOpen = true;
                            dblBilledParts = Convert.ToDouble(dr["dblBilledParts"]);
                            dblBilledTravel = Convert.ToDouble(dr["dblBilledTravel"]);
                            dblBilledLabour = Convert.ToDouble(dr["dblBilledLabour"]);
                            dblServiceCharge = Convert.ToDouble(dr["dblExpenseAmount"]);
                        }
                        else
                        {
                            // A null contract leaves lngSECID at 0, which makes both charge
                            // helpers skip contract hours.
                            if (!string.IsNullOrEmpty(dr["lngSECID"].ToString()))
                            {
                                lngSECID = Convert.ToInt32(dr["lngSECID"]);
                            }
                            dblBilledParts = TaskTicketXML.getPartsCharge(dbConn, sTaskID);
                            // With ysnRateByTechnician, hours are billed per technician row at
                            // that row's own regular and overtime rate IDs. Otherwise the summed
                            // hours are billed once at the task's labour and travel rate codes.
                            if (!ysnRateByTechnician)
                            {
                                getServiceCharge(dbConn, sTaskID, ref dblBilledLabour, ref dblBilledTravel, lngSECID, lngSEID, Convert.ToInt32(dr["intLabourIncludedFlag"]), Convert.ToInt32(dr["intTravelIncludedFlag"]), dr["strLabourRateID"].ToString(), dr["strTravelRateID"].ToString());
                            }
                            else
                            {
                                getServiceChargeByTech(dbConn, sTaskID, ref dblBilledLabour, ref dblBilledTravel, lngSECID, lngSEID, Convert.ToInt32(dr["intLabourIncludedFlag"]), Convert.ToInt32(dr["intTravelIncludedFlag"]));
                            }
                            // This replaces rather than adds: the open-task service charge starts
                            // as the sum of the task's expenses.
                            dblServiceCharge = getExpenseCharge(dbConn, sTaskID);

                            // Equipment charges combine the task's own dblServiceCharge with the
                            // summed charges of its additional equipment. They are also kept apart
                            // in equipmentcharges so they can be taxed separately below. Example:
                            // a task charge of 50 and two extra units at 20 and 30 give 100, which
                            // is added to the expenses.
                            if (ysnUseSECharge == true)
                            {
                                equipmentcharges = Convert.ToDouble(dr["dblServiceCharge"]) + TaskTicketXML.getEquipmentCharge(dbConn, sTaskID);
                                dblServiceCharge += equipmentcharges;
                            }

                        }
                        //Get tax amount
                        if (!string.IsNullOrEmpty(dr["strInvoiceNumber"].ToString()))
                        {
                            // An invoiced task takes its tax straight from the invoice and is
                            // marked billed, and no surcharges are added in this branch. Quotes in
                            // the invoice number are doubled for the literal.
                            dblPartsTax = Convert.ToDouble(db.getDataField2(string.Format("SELECT tblInvoice.dblTax FROM tblInvoice WHERE (((tblInvoice.strInvoiceNumber)='{0}'))", dr["strInvoiceNumber"].ToString().Replace("'", "''"))));
                            ysnBilled = true;
                        }
                        else
                        {
                            // Uninvoiced tasks add the stored surcharges to travel and labour
                            // first, so the surcharges appear in the billed amounts and are also
                            // taxed below.
                            dblBilledTravel = dblBilledTravel + Convert.ToDouble(dr["dblTravelSurcharge"]);
                            dblBilledLabour = dblBilledLabour + Convert.ToDouble(dr["dblLabourSurcharge"]);

                            dblPartsTax = getPartsTax(dbConn, sTaskID, ysnTaxByLineItem, dr["strBillTo"].ToString(), dr["strShipTo"].ToString(), iServiceBillingTaxGroup, iServiceDeptTaxGroup);
                            // Tax is the sum of per-line parts tax, travel and labour taxed at the
                            // rates of their default tax categories, and per-line expense tax.
                            // Example: travel of 100 at a combined rate of 0.13 adds 13, and
                            // labour of 200 at 0.05 adds 10.
                            double dblTaxRate = calcTaxRate(iDefaultTravelTaxCat, ysnTaxByLineItem, dr["strBillTo"].ToString(), dr["strShipTo"].ToString(), iServiceBillingTaxGroup, iServiceDeptTaxGroup);
                            dblPartsTax = dblPartsTax + (dblBilledTravel * dblTaxRate);
                            dblTaxRate = calcTaxRate(iDefaultLabourTaxCat, ysnTaxByLineItem, dr["strBillTo"].ToString(), dr["strShipTo"].ToString(), iServiceBillingTaxGroup, iServiceDeptTaxGroup);
                            dblPartsTax = dblPartsTax + (dblBilledLabour * dblTaxRate);
                            dblPartsTax = dblPartsTax + getExpenseTax(dbConn, sTaskID, ysnTaxByLineItem, dr["strBillTo"].ToString(), dr["strShipTo"].ToString(), iServiceBillingTaxGroup, iServiceDeptTaxGroup);
                            // equipmentcharges is nonzero only for open tasks with ysnUseSECharge
                            // set. It is multiplied by the factor that
                            // EstimateXML.CalculateEstimateTax returns for the bill-to and ship-to
                            // pair.
                            if (equipmentcharges > 0)
                            {
                                dblPartsTax = dblPartsTax + (equipmentcharges * EstimateXML.CalculateEstimateTax(dr["strBillTo"].ToString(), dr["strShipTo"].ToString(), 0, dbConn));
                            }
                            ysnBilled = false;
                        }

                        // Copies the query row into the tblTask row by ordinal, putting display
                        // text or recalculated amounts in place of the computed columns. Columns
                        // matched by an empty branch keep their default in the typed row, and
                        // several of them are written by name after the loop. The ship-to column
                        // is only captured here and its ordinal is left unset.
                        for (int i = 0; i < dr.FieldCount; i++)
                        {
                            if (dr.GetName(i) == "Technicians")
                            {
                                row[i] = sServiceTaskWS;
                            }
                            else if (dr.GetName(i) == "StartDate")
                            {
                                row[i] = DisplayTaskStartDate;
                            }
                            else if (dr.GetName(i) == "dblServiceTaskStartTime")
                            {
                                row[i] = DisplayTStartTime.ToString();
                            }
                            else if (dr.GetName(i) == "dblServiceTaskEndTime")
                            {
                                row[i] = DisplayTEndTime;
                            }
                            else if (dr.GetName(i) == "CompletedTime")
                            {
                                row[i] = DisplayCompletedTime;
                            }
                            else if (dr.GetName(i) == "CompletedMeter")
                            {
                                row[i] = sBlank;
                            }
                            else if ((dr.GetName(i) == "strShipTo"))
                            {
                                sShipToID = dr.GetValue(i).ToString();
                            }
                            else if ((dr.GetName(i) == "dblServiceRequestStartTime"))
                            {
                                // Request start and scheduled times are formatted even when unset,
                                // so a missing value shows the time part of DateTime.MinValue
                                // rather than the placeholder.
                                row[i] = string.Format("{0:T}", ServiceRequestStartTime);
                            }
                            else if ((dr.GetName(i) == "dblServiceTaskScheduledTime"))
                            {
                                row[i] = string.Format("{0:T}", ServiceTaskScheduledTime);
                            }
                            else if ((dr.GetName(i) == "strInvoiceNumber")) { }
                            else if ((dr.GetName(i) == "dblTravelSurcharge")) { }
                            else if ((dr.GetName(i) == "dblLabourSurcharge")) { }
                            else if ((dr.GetName(i) == "dtmServiceTaskCreatedDate")) { }
                            else if ((dr.GetName(i) == "dblServiceTaskCreatedTime")) { }
                            else if ((dr.GetName(i) == "strLabourRateID")) { }
                            else if ((dr.GetName(i) == "strTravelRateID")) { }
                            else if ((dr.GetName(i) == "intLabourIncludedFlag")) { }
                            else if ((dr.GetName(i) == "intTravelIncludedFlag")) { }
                            else if ((dr.GetName(i) == "dblBilledParts")) { row[i] = dblBilledParts; }
                            else if ((dr.GetName(i) == "dblBilledTravel")) { row[i] = dblBilledTravel; }
                            else if ((dr.GetName(i) == "dblBilledLabour")) { row[i] = dblBilledLabour; }
                            else if ((dr.GetName(i) == "dblExpenseAmount")) { row[i] = dblServiceCharge; }
                            else if ((dr.GetName(i) == "sStatusName")) { }
                            else if ((dr.GetName(i) == "strRegionID")) { }
                            else if ((dr.GetName(i) == "strRegionName")) { }
                            else if ((dr.GetName(i) == "memReference")) { }
                            else if ((dr.GetName(i) == "dblServiceTaskETTR")) { }
                            else if ((dr.GetName(i) == "lngReferenceID")) { }
                            else if ((dr.GetName(i) == "Comments")) { }
                            else if ((dr.GetName(i) == "ysnCallBack")) { }
                            else if ((dr.GetName(i) == "ysnProblemAlert")) { }
                            else if ((dr.GetName(i) == "ysnPMDue")) { }
                            else if ((dr.GetName(i) == "dblServiceCharge")) { ServiceCharge = Convert.ToDouble(dr["dblServiceCharge"]); }
                            else if ((dr.GetName(i) == "ysnUseSECharge")) { } 
                            else if (dr.GetName(i) == "strBillTo")
                            {
                                // The bill-to ID stays in the row and is also kept for the bill-to
                                // address block and the email recipients.
                                sBillToID = dr.GetValue(i).ToString();
                                row[i] = dr.GetValue(i);
                            }
                            else if (dr.GetName(i) == "lngMeterReading")
                            {
                                // A task without a meter reading prints the placeholder instead of
                                // an empty value.
                                if (!string.IsNullOrEmpty(dr["lngMeterReading"].ToString()))
                                {
                                    row[i] = dr.GetValue(i);
                                }
                                else
                                {
                                    row[i] = sBlank;
                                }
                            }
                            else
                            {
                                row[i] = dr.GetValue(i);
                            }
                        }
                        // Columns the query does not produce are written by name after the copy.
                        // yShowCharges receives the flag set when stored amounts were used, and
                        // yBilled tells whether the tax came from an invoice.
                        row["TotalTax"] = dblPartsTax;
                        row["yShowCharges"] = ysnOpen;
                        row["yBilled"] = ysnBilled;
                        // Extra task types from getAdditionalTaskTypes each carry a leading comma
                        // and space, so a primary code PM with an extra type CAL becomes "PM,
                        // CAL". With no extra types the primary code is unchanged.
                        row["ServiceType"] = row["ServiceType"].ToString() + TaskTicketXML.getAdditionalTaskTypes(sTaskID);
                        row["intTotalMileage"] = intTotalMileage;
                        // getMeterReadings and getAdditionalTaskTypes open their own connections
                        // instead of using dbCommand, on which the header reader is still open.
                        row["sMeterReadingList"] = TaskTicketXML.getMeterReadings(sTaskID);
                        row["LaborStartTime"] = DisplayLStartTime;
                        row["sTaskStatus"] = dr["sStatusName"].ToString();
                        row["ShipToID"] = dr["strShipTo"].ToString();
                        row["InvoiceComments"] = dr["memInvoiceComments"].ToString();
                        row["sRegionID"] = dr["strRegionID"].ToString();
                        row["sRegionName"] = dr["strRegionName"].ToString();
                        row["memReference"] = dr["memReference"].ToString();
                        // dblServiceTaskETTR is converted directly. A null value in the task row
                        // therefore throws, and the whole ticket returns null through the catch.
                        row["dblServiceTaskETTR"] = Convert.ToDouble(dr["dblServiceTaskETTR"]);
                        if (!string.IsNullOrEmpty(dr["lngReferenceID"].ToString()))
                        {
                            // The reference text is looked up only when the task has a reference
                            // ID. Otherwise sReference keeps its default.
                            row["sReference"] = db.getDataField2(string.Format("SELECT strReference FROM tblServiceReferenceNumbers WHERE lngReferenceID ={0}", dr["lngReferenceID"].ToString()));
                        }
                        row["memReference"] = dr["memReference"].ToString();
                        row["dblServiceTaskETTR"] = Convert.ToDouble(dr["dblServiceTaskETTR"]);
                        row["CustomerComments"] = dr["Comments"].ToString();
                        row["ysnCallBack"] = dr["ysnCallBack"];
                        row["ysnProblemAlert"] = dr["ysnProblemAlert"];
                        row["ysnPMDue"] = dr["ysnPMDue"];

                        // The header row is added only when the task was found. An unknown ID
                        // leaves tblTask empty, but the later tables are still queried.
                        ds.tblTask.Rows.Add(row);
                    }
                    dr.Close();

                    // Called before db.tblServiceRequest_FieldList is formatted into the SELECT.
                    // The service code and requester name columns are appended after those fields.
                    db.getServiceRequest_FieldList();
                    sql = string.Format("SELECT {0}, tblServiceRequestType.strServiceCode, tblRequester.FirstName, tblRequester.LastName ", db.tblServiceRequest_FieldList);
                    sql += "FROM tblRequester RIGHT JOIN (tblServiceRequestType INNER JOIN tblServiceRequest ON tblServiceRequestType.lngServiceRequestTypeID = tblServiceRequest.lngServiceRequestTypeID) ON tblRequester.RequesterID = tblServiceRequest.lngRequesterID ";
                    sql += string.Format("WHERE (((tblServiceRequest.lngServiceRequestID)={0}))", lngServiceRequestID);
                    if (dr.IsClosed == false)
                    {
                        dr.Close();
                    }
                    dr = db.getDataReader(dbCommand, sql);
                    dr.Read();
                    if (dr.HasRows)
                    {
                        DataSetTaskTicket.tblServiceRequestRow rowSR = ds.tblServiceRequest.NewtblServiceRequestRow();
                        for (int i = 0; i < dr.FieldCount; i++)
                        {
                            // FirstName and LastName both write the same combined requester name,
                            // so their own ordinals in rowSR are not set. A missing first name
                            // gives a leading space before the last name.
                            if (dr.GetName(i) == "FirstName" || dr.GetName(i) == "LastName")
                            {
                                rowSR["strRequesterName"] = dr["FirstName"].ToString() + " " + dr["LastName"].ToString();
                            }
                            else
                            {
                                rowSR[i] = dr.GetValue(i);
                            }
                        }
                        ds.tblServiceRequest.Rows.Add(rowSR);
                    }
                    dr.Close();

                    //Get equipment stuff
                    if (lngSEID != 0)
                    {
                        //Add Tasks SE Info
                        db.getSE_FieldList();
                        // Equipment rows are built only when the task names primary equipment.
                        // When lngSEID is 0, the readings and multi-equipment queries below are
                        // skipped as well. db.getSE_FieldList is called first to prepare the field
                        // list used by both equipment queries.
                        sql = string.Format("SELECT {0}, strModelClass + ' / ' + strModelNumber AS Model, strManufacturer FROM tblMCMN INNER JOIN tblServiceEquipment ON tblMCMN.lngMCMNID = tblServiceEquipment.lngMCMNID ", db.tblSE_FieldList);
                        sql += string.Format("WHERE (((tblServiceEquipment.lngSEID)={0}))", lngSEID);
                        dr = db.getDataReader(dbCommand, sql);
                        while (dr.Read())
                        {

                            DataSetTaskTicket.tblEquipmentRow Emrow = ds.tblEquipment.NewtblEquipmentRow();
                            for (int i = 0; i < dr.FieldCount; i++)
                            {
                                Emrow[i] = dr.GetValue(i);
                            }
                            // The primary unit carries the task-level service charge captured in
                            // the copy loop. Extra units below take their own charge from
                            // tblServiceTaskSEMulti through the copied columns.
                            Emrow["TaskServiceCharge"] = ServiceCharge;
                            Emrow["TaskID"] = sTaskID;
                            ds.tblEquipment.Rows.Add(Emrow);
                        }
                        dr.Close();

                        // For READINGS reports, adds the highest reading ever recorded for each
                        // meter of the primary equipment, across all its tasks and not only this
                        // one.
                        if (sFunctionName.Contains("READINGS"))
                        {
                            //Need to get updated meter readings
                            sql = "SELECT tblServiceEquipmentMeter.lngSEID, tblServiceEquipmentMeter.strMeterName, Max(tblServiceEquipmentMeterReading.lngMeterReading) AS Expr1 FROM tblServiceEquipmentMeterReading INNER JOIN ";
                            sql += string.Format("tblServiceEquipmentMeter ON tblServiceEquipmentMeterReading.lngSEMID = tblServiceEquipmentMeter.lngSEMID WHERE (tblServiceEquipmentMeter.lngSEID = {0})", lngSEID);
                            sql += "GROUP BY tblServiceEquipmentMeter.strMeterName, tblServiceEquipmentMeter.lngSEID";
                            dr = db.getDataReader(dbCommand, sql);
                            while (dr.Read())
                            {
                                DataSetTaskTicket.tblMeterReadingsRow rowMeters = ds.tblMeterReadings.NewtblMeterReadingsRow();
                                for (int i = 0; i < dr.FieldCount; i++)
                                {
                                    rowMeters[i] = dr.GetValue(i);
                                }
                                ds.tblMeterReadings.Rows.Add(rowMeters);
                            }
                            dr.Close();
                        }

                        // Additional equipment linked to the task through tblServiceTaskSEMulti.
                        // The per-unit service charge is appended after the model columns so it
                        // lands at the matching ordinal of tblEquipment.
                        sql = string.Format("SELECT {0}, strModelClass + ' / ' + strModelNumber AS Model, strManufacturer, tblServiceTaskSEMulti.dblServiceCharge FROM (tblMCMN INNER JOIN tblServiceEquipment ON tblMCMN.lngMCMNID = tblServiceEquipment.lngMCMNID) INNER JOIN tblServiceTaskSEMulti ON tblServiceEquipment.lngSEID = tblServiceTaskSEMulti.lngSEID ", db.tblSE_FieldList);
                        sql += string.Format("WHERE (((tblServiceTaskSEMulti.lngServiceTaskID)={0}))", sTaskID);
                        dr = db.getDataReader(dbCommand, sql);
                        while (dr.Read())
                        {
                            DataSetTaskTicket.tblEquipmentRow Emrow = ds.tblEquipment.NewtblEquipmentRow();
                            for (int i = 0; i < dr.FieldCount; i++)
                            {
                                Emrow[i] = dr.GetValue(i);
                            }
                            Emrow["TaskID"] = sTaskID;
                            ds.tblEquipment.Rows.Add(Emrow);
                        }
                        dr.Close();
                    }

                    //Get weight kits
                    try
                    {
                        // Weight kits used on the task. A kit linked to several pieces of
                        // equipment appears once, because a kit number already in
                        // tblTaskWeightKits is skipped.
                        sql = "SELECT tblWeightKits.strKitNumber, tblWeightKits.strNISTNumber, tblWeightKits.dtmCalibration, tblWeightKits.dtmCalibrationDue, tblWeightKits.memDescription, tblServiceTaskSEWeightKits.lngSEID ";
                        sql += "FROM tblWeightKits INNER JOIN tblServiceTaskSEWeightKits ON tblWeightKits.lngID = tblServiceTaskSEWeightKits.lngWeightKitID ";
                        sql += string.Format("WHERE (((tblServiceTaskSEWeightKits.lngServiceTaskID)={0}))", sTaskID);
                        if (dr.IsClosed == false)
                        {
                            dr.Close();
                        }
                        dr = db.getDataReader(dbCommand, sql);
                        while (dr.Read())
                        {
                            DataRow[] rows = ds.tblTaskWeightKits.Select(string.Format("strKitNumber='{0}'", dr["strKitNumber"].ToString()));
                            if (rows.Length == 0)
                            {
                                DataSetTaskTicket.tblTaskWeightKitsRow KIrow = ds.tblTaskWeightKits.NewtblTaskWeightKitsRow();
                                for (int i = 0; i < dr.FieldCount; i++)
                                {
                                    KIrow[i] = dr.GetValue(i);
                                }
                                KIrow["TaskID"] = sTaskID;
                                ds.tblTaskWeightKits.Rows.Add(KIrow);
                            }
                        }
                        dr.Close();
                    }
                    catch (ConstraintException)
                    {
                        // A constraint violation while adding kit rows only ends the kit list. The
                        // rows added so far stay, and the ticket continues.
                        dr.Close();
                    }

                    // For _LAST reports, adds the most recent earlier task on the same equipment
                    // and ship-to, using dtmTaskStartDate as the cut-off.
                    if (sFunctionName.Contains("_LAST"))
                    {
                        getLastSETask(sShipToID, sTaskID, lngSEID, dtmTaskStartDate, dbCommand, ds);
                    }

                    // Custom fields come from two queries: this one lists every print-always
                    // field, and the next one adds other fields only when this task has a value
                    // for them.
                    sql = string.Format("SELECT TaskValues.lngTaskID, tblServiceUserFields.strLabel, TaskValues.strValue FROM tblServiceUserFields LEFT JOIN (SELECT * FROM tblServiceTaskUserFields WHERE lngTaskID={0}) AS TaskValues ON tblServiceUserFields.lngFieldID = TaskValues.lngFieldID ", sTaskID);
                    // Print-always fields also appear when they have no value for the task. Only
                    // this task's values are joined, which gives a null lngTaskID for them.
                    sql += "WHERE (((tblServiceUserFields.ysnPrintAlways)<>0))";
                    dr = db.getDataReader(dbCommand, sql);
                    while (dr.Read())
                    {
                        DataSetTaskTicket.tblCustomFieldsRow CFrow = ds.tblCustomFields.NewtblCustomFieldsRow();
                        for (int i = 0; i < dr.FieldCount; i++)
                        {
                            CFrow[i] = dr.GetValue(i);
                        }
                        CFrow["TaskID"] = sTaskID;
                        ds.tblCustomFields.Rows.Add(CFrow);
                    }
                    dr.Close();

                    // Fields that are not print-always use a plain left join filtered on this
                    // task's lngTaskID, which drops any field without a value for the task.
                    sql = "SELECT tblServiceTaskUserFields.lngTaskID, tblServiceUserFields.strLabel, tblServiceTaskUserFields.strValue FROM tblServiceUserFields LEFT JOIN tblServiceTaskUserFields ON tblServiceUserFields.lngFieldID = tblServiceTaskUserFields.lngFieldID ";
                    sql += string.Format("WHERE (((tblServiceUserFields.ysnPrintAlways)=0) AND ((tblServiceTaskUserFields.lngTaskID)={0}))", sTaskID);
                    dr = db.getDataReader(dbCommand, sql);
                    while (dr.Read())
                    {
                        DataSetTaskTicket.tblCustomFieldsRow CFrow = ds.tblCustomFields.NewtblCustomFieldsRow();
                        for (int i = 0; i < dr.FieldCount; i++)
                        {
                            CFrow[i] = dr.GetValue(i);
                        }
                        ds.tblCustomFields.Rows.Add(CFrow);
                    }
                    dr.Close();

                    //Get parts used in work performed
                    sql = "SELECT tblServiceTaskPartsUsed.lngTaskID, tblServiceTaskPartsUsed.strItemNumber, tblServiceTaskPartsUsed.strDescription, tblServiceTaskPartsUsedDetail.dblQuantity, 1 AS ysnUsed, ";
                    // Parts actually used, one row per detail line with warehouse and serial
                    // number, flagged with ysnUsed 1. A part split over several detail lines gives
                    // several rows.
                    sql += "tblServiceTaskPartsUsed.strUnit, tblServiceTaskPartsUsedDetail.dblPriceConverted, tblServiceTaskPartsUsedDetail.strWarehouseID, tblServiceTaskPartsUsed.ysnContract, tblServiceTaskPartsUsed.dblAvgRetail, tblServiceTaskPartsUsed.ysnEstimated, tblServiceTaskPartsUsedDetail.dblCost, tblServiceTaskPartsUsed.dblAvgCost, tblServiceTaskPartsUsedDetail.strSerialNumber ";
                    sql += "FROM tblServiceTaskPartsUsed INNER JOIN tblServiceTaskPartsUsedDetail ON tblServiceTaskPartsUsed.lngLineNumber = tblServiceTaskPartsUsedDetail.lngLineNumber ";
                    sql += string.Format("WHERE (((tblServiceTaskPartsUsed.lngTaskID)={0}))", sTaskID);
                    dr = db.getDataReader(dbCommand, sql);
                    while (dr.Read())
                    {
                        DataSetTaskTicket.tblPartsRow Prow = ds.tblParts.NewtblPartsRow();
                        for (int i = 0; i < dr.FieldCount; i++)
                        {
                            Prow[i] = dr.GetValue(i);
                        }
                        ds.tblParts.Rows.Add(Prow);
                    }
                    dr.Close();

                    // Only when no part was used does the ticket list kit, needed and reserved
                    // faulty parts instead, all flagged with ysnUsed 0. Their shorter column lists
                    // fill only the leading ordinals of tblParts.
                    if (ds.tblParts.Rows.Count == 0)
                    {
                        //Get parts used from kit else no tax
                        sql = "SELECT tblServiceTask.lngServiceTaskID, tblInventoryKitsDetail.ItemNumber, tblInventoryKitsDetail.Description, tblInventoryKitsDetail.dblQty, 0 AS ysnUsed ";
                        sql += "FROM tblServiceTask INNER JOIN tblInventoryKitsDetail ON tblServiceTask.lngKitID = tblInventoryKitsDetail.lngKitID ";
                        sql += string.Format("WHERE (((tblServiceTask.lngServiceTaskID)={0}))", sTaskID);
                        dr = db.getDataReader(dbCommand, sql);
                        while (dr.Read())
                        {
                            DataSetTaskTicket.tblPartsRow Prow = ds.tblParts.NewtblPartsRow();
                            for (int i = 0; i < dr.FieldCount; i++)
                            {
                                Prow[i] = dr.GetValue(i);
                            }
                            ds.tblParts.Rows.Add(Prow);
                        }
                        dr.Close();

                        //Get parts identified by tech
                        sql = "SELECT tblServiceTaskPartsNeeded.lngServiceTaskID, tblServiceTaskPartsNeeded.strItemNumber, tblServiceTaskPartsNeeded.strDescription, tblServiceTaskPartsNeeded.dblQuantity, 0 AS ysnUsed, tblServiceTaskPartsNeeded.strUnit, tblServiceTaskPartsNeeded.dblEstimatedPrice FROM tblServiceTaskPartsNeeded ";
                        // Parts the technician marked as needed. The estimated price sits at the
                        // ordinal where the used-parts query puts the converted price.
                        sql += string.Format("WHERE (((tblServiceTaskPartsNeeded.lngServiceTaskID)={0}))", sTaskID);
                        dr = db.getDataReader(dbCommand, sql);
                        while (dr.Read())
                        {
                            DataSetTaskTicket.tblPartsRow Prow = ds.tblParts.NewtblPartsRow();
                            for (int i = 0; i < dr.FieldCount; i++)
                            {
                                Prow[i] = dr.GetValue(i);
                            }
                            ds.tblParts.Rows.Add(Prow);
                        }
                        dr.Close();

                        // Faulty parts count only when reserved, and they fill the first five part
                        // columns.
                        sql = "SELECT tblInventoryFaultyParts.lngTaskID, tblInventoryFaultyParts.ItemNumber, tblInventoryFaultyParts.strDescription, tblInventoryFaultyParts.dblQuantity, 0 AS ysnUsed FROM tblInventoryFaultyParts ";
                        sql += string.Format("WHERE (((tblInventoryFaultyParts.lngTaskID)={0}) AND ((tblInventoryFaultyParts.ysnReserved)<>0))", sTaskID);
                        dr = db.getDataReader(dbCommand, sql);
                        while (dr.Read())
                        {
                            DataSetTaskTicket.tblPartsRow Prow = ds.tblParts.NewtblPartsRow();
                            for (int i = 0; i < dr.FieldCount; i++)
                            {
                                Prow[i] = dr.GetValue(i);
                            }
                            ds.tblParts.Rows.Add(Prow);
                        }
                        dr.Close();
                    }


                    //Get Expenses
                    sql = string.Format("SELECT tblServiceTaskExpenses.lngTaskID, tblServiceTaskExpenses.strName, tblServiceTaskExpenses.strDescription, tblServiceTaskExpenses.dblPrice, tblServiceTaskExpenses.dblCost, tblPaymentTypes.strMethod, tblServiceTaskExpenses.dQuantity, tblServiceTaskExpenses.dRetailPrice FROM tblServiceTaskExpenses LEFT OUTER JOIN tblPaymentTypes ON tblServiceTaskExpenses.lngPaymentTypeID = tblPaymentTypes.lngPaymentTypeID WHERE lngTaskID={0}", sTaskID);
                    // All expenses of the task. The payment method comes from a left join, so
                    // expenses without a payment type still appear.
                    dr = db.getDataReader(dbCommand, sql);
                    while (dr.Read())
                    {
                        DataSetTaskTicket.tblExpensesRow Erow = ds.tblExpenses.NewtblExpensesRow();
                        for (int i = 0; i < dr.FieldCount; i++)
                        {
                            Erow[i] = dr.GetValue(i);
                        }
                        ds.tblExpenses.Rows.Add(Erow);
                    }
                    dr.Close();

                    //Calculate Hours

                    if (sFunctionName.ToUpper().Contains("_ROUNDNEARESTHALF"))
                    {
                        // Hours per date and type are summed in the database. _ROUNDNEARESTHALF
                        // reports also pass them through db.RoundNearestHalf.
                        getSummarizedTechTimesRounded(dbConn, sTaskID, ds);
                    }
                    else 
                    {
                        getSummarizedTechTimes(dbConn, sTaskID, ds);
                    }
                    

                    //Add any miscellaneous stuff
                    DataSetTaskTicket.tblMiscellaneousRow Mrow = ds.tblMiscellaneous.NewtblMiscellaneousRow();
                    // The single miscellaneous row is filled by position: ship-to address, company
                    // address, company name, logo path, bill-to address and warranty text, in that
                    // column order.
                    Mrow[0] = AddressBlocks.getCustomerAddress(sShipToID, dbConn, "TASK", ""); // display ship to address information
                    Mrow[1] = AddressBlocks.getCompanyAddress(dbCommand); // display company info
                    Mrow[2] = Program.sCompanyName;
                    Mrow[3] = AddressBlocks.getLogoFilePath(dbCommand);
                    Mrow[4] = AddressBlocks.getCustomerAddress(sBillToID, dbConn, "TASK", ""); // display bill to address information
                    Mrow[5] = db.getDataField2("SELECT memWarrantyText FROM tblOptions");
                    ds.tblMiscellaneous.Rows.Add(Mrow);

                    dr.Close();

                    // doDataSet passes false here because it only wants the dataset in memory.
                    if (ysnCreateFile)
                    {
                        // Interactive tickets register email recipients and move the report's
                        // index file from the install folder into the listening folder. Batch runs
                        // write their own batch index instead.
                        if (ysnIsBatch == false)
                        {
                            EmailRecipients.addRecipients(831, "TASK", sTaskID, sBillToID, sShipToID, "", true);
                            File.Move(Program.sInstallDir + Program.sSharedFileName + ".index", Program.sListeningFolder + Program.sSharedFileName + ".index");
                        }
                        if (ds == null)
                        {
                            return null;
                        }
                        // The XML and its schema go to the shared file name plus .xml in the
                        // listening folder. FileMode.Create overwrites any earlier file of that
                        // name.
                        using (FileStream fsxmldata = new FileStream(string.Format("{0}{1}.xml", Program.sListeningFolder + "\\", Program.sSharedFileName), FileMode.Create))
                        {
                            ds.WriteXml(fsxmldata, XmlWriteMode.WriteSchema);
                        }
                    }
                    dbConn.Close();
                    dbConn.Dispose();
                    dbCommand.Dispose();

                    ds.Dispose();
                }
                return ds;
            }
            catch (Exception excep)
            {
                // The log carries the last SQL text built in this method. Helpers that fail log
                // their own messages and return defaults instead of reaching this catch.
                Program.WriteError(string.Format("TaskTicketXML{0}\r\n SQL = {1}", excep.Message, sql));
                return null;
            }
            finally
            {
                // The bonus report and a failed ticket close the connection here.
                dbConn?.Close();
            }
        }

        /// <summary>
        /// Entry point for callers holding a connection string. It sets the static connection
        /// string and company name, reloads paths and the database type, then builds the dataset
        /// without writing files. Because these statics are shared, the call changes them for every
        /// later caller.
        /// </summary>
        public DataSetTaskTicket doDataSet(string sTaskID, string ConnectionString, string CompanyName)
        {
            try
            {
                db.ConnectionString = ConnectionString;
                Program.sCompanyName = CompanyName;
                Program.getPaths();

                db.setDatabaseType(ConnectionString);
                DataSetTaskTicket ds = new DataSetTaskTicket();
                ds = TaskTicketXML.doXML(sTaskID, true, false, false); 

                return ds;
            }
            catch (Exception excep)
            {
                Program.WriteError(string.Format("TaskTicketXML.doDataSet {0}", excep.Message));
                return null;
            }
        }

        //Email only - Old methods
        public static void doDB(string sTaskID)
        {
            // For reports without a dataset: finds the task's bill-to and ship-to, registers
            // recipients and moves the index file into the listening folder. Nothing happens when
            // the task has no request row. Exceptions propagate, because doXML calls this before
            // its own try block.
            string sql = "";
            string sBillTo = "";
            string sShipTo = "";

            checkTaskID(sTaskID);

            OleDbConnection dbConn = new OleDbConnection(db.ConnectionString);
            dbConn.Open();
            OleDbCommand dbCommand = new OleDbCommand();
            dbCommand.Connection = dbConn;
            OleDbDataReader dr = null;

            sql = string.Format("SELECT tblServiceRequest.strShipTo, tblServiceRequest.strBillTo FROM tblServiceRequest INNER JOIN tblServiceTask ON tblServiceRequest.lngServiceRequestID = tblServiceTask.lngServiceRequestID WHERE (((tblServiceTask.lngServiceTaskID)={0}))", sTaskID);
            dr = db.getDataReader(dbCommand, sql);
            dr.Read();
            if (dr.HasRows)
            {
                sBillTo = dr["strBillTo"].ToString();
                sShipTo = dr["strShipTo"].ToString();
                EmailRecipients.addRecipients(831, "TASK", sTaskID, sBillTo, sShipTo, "", true);
                File.Move(Program.sInstallDir + Program.sSharedFileName + ".index", Program.sListeningFolder + Program.sSharedFileName + ".index");
            }

            dr.Close();
            dr.Dispose();
            dbCommand.Dispose();
            dbConn.Dispose();
        }

        /// <summary>
        /// Works through a print-filter batch: each tblFilter row gives P1, passed to doXML as the
        /// task ID, P2 as the report ID and P3 as the report file name. For each entry it writes
        /// the task XML, copies the .repx file and appends a print record to BatchProcess.index,
        /// then moves the finished index into the listening folder. Any exception stops the
        /// remaining entries and leaves the index where it is.
        /// </summary>
        public static void doBatchProcess()
        {
            string sReportPath = "";
            string sReportID = "";
            string sReportName = "";
            bool ysnXMLDataset = false;

            try
            {
                DataSetPrintFilter ds = new DataSetPrintFilter();
                // PrintFilter.index is read from the install folder, and the stream is closed in
                // finally even when ReadXml throws.
                FileStream fsxmldata = new FileStream(Program.sInstallDir + "\\PrintFilter.index", FileMode.Open);
                try
                {
                    ds.ReadXml(fsxmldata);
                }
                finally
                {
                    fsxmldata.Close();
                    fsxmldata.Dispose();
                }
                // The batch index is restarted: the old file is deleted, and the XML declaration
                // and root element are written. Entries appended below then form one document,
                // closed after the loop.
                File.Delete(Program.sInstallDir + "BatchProcess.index");
                Program.WriteToFile("<?xml version=\"1.0\" standalone=\"yes\"?>", "BatchProcess.index");
                Program.WriteToFile("<DataSetBatchIndex xmlns=\"http://tempuri.org/DataSetBatchIndex.xsd\">", "BatchProcess.index");

                for (int i = 0; i < ds.tblFilter.Count; i++) //Need to cycle through each filename request
                {
                    sReportPath = ds.tblFilter[i].P1.ToString();
                    sReportID = ds.tblFilter[i].P2.ToString();
                    sReportName = ds.tblFilter[i].P3.ToString();
                    // Must be set before doXML runs, since doXML looks up the report's function
                    // name from it.
                    Program.sReportName = sReportName;


                    System.Console.WriteLine(string.Format("{0}", sReportPath));
                    ysnXMLDataset = Convert.ToBoolean(db.getDataField2(string.Format("SELECT ysnXMLDataset FROM tblReport WHERE sReportPath = '{0}'", sReportName.Replace("'", "''"))));
                    // The shared file name is the report name up to its first dot plus the report
                    // ID, so Ticket.repx with ID 12 gives Ticket-12. A name without a dot makes
                    // Substring throw, which ends the whole batch in the catch.
                    Program.sSharedFileName = string.Format("{0}-{1}", sReportName.Substring(0, sReportName.IndexOf(".")), sReportID);

                    // doXML logs its own errors; an entry whose XML was not produced gets no index record
                    if (TaskTicketXML.doXML(sReportPath, ysnXMLDataset, true, true) == null && ysnXMLDataset)
                        continue;

                    // Reports without a dataset still reach this point, since a null from doXML is
                    // expected for them. A missing .repx skips the entry with a logged error and
                    // no index record.
                    if (Program.copyRepxFile(sReportName) == false)
                    {
                        Program.WriteError(string.Format("Program{0}\r\n ", ("The .repx file (" + sReportName + ") cannot be located or copied to local machine.")));
                        continue;
                    }

                    // Each record names the report ID, the .repx path in the listening folder and
                    // the print action, followed by thirteen empty parameter elements.
                    Program.WriteToFile("<dtReports>", "BatchProcess.index");
                    Program.WriteToFile(string.Format("<sreportid>{0}</sreportid>", db.checkEmpty(sReportID)), "BatchProcess.index");
                    Program.WriteToFile(string.Format("<sfilename>{0}</sfilename>", (Program.sListeningFolder + Program.sSharedFileName + ".repx")), "BatchProcess.index");
                    Program.WriteToFile("<saction>print</saction>", "BatchProcess.index");
                    Program.WriteToFile("<p01></p01>", "BatchProcess.index");
                    Program.WriteToFile("<p02></p02>", "BatchProcess.index");
                    Program.WriteToFile("<p03></p03>", "BatchProcess.index");
                    Program.WriteToFile("<p04></p04>", "BatchProcess.index");
                    Program.WriteToFile("<p05></p05>", "BatchProcess.index");
                    Program.WriteToFile("<p06></p06>", "BatchProcess.index");
                    Program.WriteToFile("<p07></p07>", "BatchProcess.index");
                    Program.WriteToFile("<p08></p08>", "BatchProcess.index");
                    Program.WriteToFile("<p09></p09>", "BatchProcess.index");
                    Program.WriteToFile("<p10></p10>", "BatchProcess.index");
                    Program.WriteToFile("<p11></p11>", "BatchProcess.index");
                    Program.WriteToFile("<p12></p12>", "BatchProcess.index");
                    Program.WriteToFile("<p13></p13>", "BatchProcess.index");
                    Program.WriteToFile("</dtReports>", "BatchProcess.index");

                }
                Program.WriteToFile("</DataSetBatchIndex>", "BatchProcess.index");

                // The index moves into the listening folder only after every entry and the closing
                // root element have been written.
                File.Move(Program.sInstallDir + "BatchProcess" + ".index", Program.sListeningFolder + "\\BatchProcess.index");

                ds.Dispose();
            }
            catch (Exception excep)
            {
                Program.WriteError(string.Format("doBatchProcess{0}\r\n", excep.Message));
            }
        }

        /// <summary>
        /// Called before the task ID is formatted into SQL. The value must parse as a long with
        /// optional sign and surrounding white space under the invariant culture: 1042 passes,
        /// while 10a2 throws FormatException.
        /// </summary>
        private static void checkTaskID(string sTaskID)
        {
            long lTaskID;
            if (!long.TryParse(sTaskID, NumberStyles.Integer, CultureInfo.InvariantCulture, out lTaskID))
            {
                throw new FormatException(string.Format("Invalid task ID: {0}", sTaskID));
            }
        }

        /// <summary>
        /// Lists the extra task type codes linked through tblServiceTaskTypesMulti, each prefixed
        /// with a comma and space so the result can be appended to the primary code. It opens its
        /// own connection, and an error is logged and gives an empty string.
        /// </summary>
        private static string getAdditionalTaskTypes(string sTaskID)
        {
            string sFields = "";
            string sql = "";

            sql = "SELECT tblServiceTaskType.strServiceCode FROM tblServiceTaskType INNER JOIN tblServiceTaskTypesMulti ON tblServiceTaskType.lngServiceTaskTypeID = tblServiceTaskTypesMulti.lngServiceTaskTypeID ";
            sql += string.Format("WHERE (((tblServiceTaskTypesMulti.lngServiceTaskID)={0}))", sTaskID);

            try
            {
                OleDbConnection dbConn = new OleDbConnection(db.ConnectionString);
                dbConn.Open();
                OleDbCommand dbCommand = new OleDbCommand();
                dbCommand.Connection = dbConn;     
                OleDbDataReader dr = null;

                dr = db.getDataReader(dbCommand, sql);

                while (dr.Read())
                {
                    sFields = sFields + ", " + dr["strServiceCode"].ToString();
                }
                dr.Close();
                dr.Dispose();
                dbCommand.Dispose();
                dbConn.Dispose();

                if (!string.IsNullOrEmpty(sFields))
                    return sFields;
                else
                    return "";
            }
            catch (Exception excep)
            {
                Program.WriteError(string.Format("getAdditionalTaskTypes{0}\r\n SQL = {1}", excep.Message, sql));
                return "";
            }
        }

        /// <summary>
        /// Builds "Name: reading" pairs for the task's meter readings, such as "Counter: 500,
        /// Hours: 12" once the trailing comma and space are removed. No readings, or an error, give
        /// an empty string.
        /// </summary>
        private static string getMeterReadings(string sTaskID)
        {
            string sFields = "";
            string sql = "";

            sql = "SELECT tblServiceEquipmentMeter.strMeterName, tblServiceEquipmentMeterReading.lngMeterReading FROM tblServiceEquipmentMeterReading INNER JOIN tblServiceEquipmentMeter ON tblServiceEquipmentMeterReading.lngSEMID = tblServiceEquipmentMeter.lngSEMID ";
            sql += string.Format("WHERE (((tblServiceEquipmentMeterReading.lngServiceTaskID)={0}))", sTaskID);

            try
            {
                OleDbConnection dbConn = new OleDbConnection(db.ConnectionString);
                dbConn.Open();
                OleDbCommand dbCommand = new OleDbCommand();
                dbCommand.Connection = dbConn;
                OleDbDataReader dr = null;

                dr = db.getDataReader(dbCommand, sql);

                while (dr.Read())
                {
                    sFields = sFields + string.Format("{0}: {1}, ", dr["strMeterName"], dr["lngMeterReading"]);
                }
                dr.Close();
                dr.Dispose();
                dbCommand.Dispose();
                dbConn.Dispose();
                if (!string.IsNullOrEmpty(sFields))
                    return sFields.Remove(sFields.Length - 2);
                else
                    return "";
            }
            catch (Exception excep)
            {
                Program.WriteError(string.Format("getMeterReadings{0}\r\n SQL = {1}", excep.Message, sql));
                return "";
            }
        }

        /// <summary>
        /// Comma-separated provider names of the task's technicians, read through the caller's
        /// command. The trailing separator is cut, so names A and B give "A, B". A provider with
        /// two technician rows is listed twice.
        /// </summary>
        public static string getTechnicianList(string sTaskID, OleDbCommand dbCommand)
        {
            string sResults = "";
            string sSQL = string.Format("SELECT tblProviders.ProviderName FROM tblProviders INNER JOIN tblServiceTaskTech ON tblProviders.ProviderID = tblServiceTaskTech.strProviderID WHERE (((tblServiceTaskTech.lngServiceTaskID)={0}))", sTaskID);

            try
            {
                checkTaskID(sTaskID);
                OleDbDataReader resultSet = db.getDataReader(dbCommand, sSQL);
                while (resultSet.Read())
                {
                    sResults = sResults + resultSet["ProviderName"].ToString() +  ", ";
                }
                resultSet.Close();
                if (!string.IsNullOrEmpty(sResults))
                    return sResults.Substring(0, sResults.Length - 2);
                else
                    return "";
            }
            catch (Exception excep)
            {
                Program.WriteError(string.Format("getTechnicianList{0}\r\n SQL = {1}", excep.Message, sSQL));
                return "";
            }
        }

        /// <summary>
        /// Builds and writes the technician bonus report for an invoiced task. It reads the invoice
        /// amount, expands each technician entry into weighted day rows, totals days per provider,
        /// lets getTechBonusModule set the bonuses, and writes a summary that shares each bonus by
        /// days worked. The result goes to its own XML file, and errors are only logged.
        /// </summary>
        public static void getTaskBonus(string sTaskID, OleDbCommand dbCommand)
        {
            string sql = "";
            Int32 iNumDays = 0;
            string sInvoiceNumber = "";
            double dblInvoiceAmount = 0;
            DateTime dtStart = DateTime.MinValue;
            DateTime dtEnd = DateTime.MinValue;
            DateTime dtRange = DateTime.MinValue;
            string sBillTo = "";
            string sShipTo = "";

            try
            {
                checkTaskID(sTaskID);
                sql = "SELECT tblInvoice.strBillTo, tblInvoice.strShipTo, tblInvoice.strInvoiceNumber, tblInvoice.dblSubTotal, tblInvoice.dblOC, tblInvoice.dblDiscount, tblInvoice.dblExpense FROM tblInvoice INNER JOIN tblServiceTask ON tblInvoice.strInvoiceNumber = tblServiceTask.strInvoiceNumber ";
                sql += string.Format("WHERE (((tblServiceTask.lngServiceTaskID)={0}))", sTaskID);
                OleDbDataReader dr = db.getDataReader(dbCommand, sql);
                while (dr.Read())
                {
                    sBillTo = dr["strBillTo"].ToString();
                    sShipTo = dr["strShipTo"].ToString();
                    sInvoiceNumber = dr["strInvoiceNumber"].ToString();
                    // The invoice amount is subtotal plus other charges and expenses minus
                    // discount, e.g. 1000 + 50 + 20 - 70 = 1000. Without a matching invoice it
                    // stays 0 and every bonus amount becomes 0. With several rows the last one
                    // read wins.
                    dblInvoiceAmount = Convert.ToDouble(dr["dblSubTotal"]) +  Convert.ToDouble(dr["dblOC"]) + Convert.ToDouble(dr["dblExpense"]) - Convert.ToDouble(dr["dblDiscount"]);
                }
                dr.Close();

                DataSetServiceGeneral dssg = new DataSetServiceGeneral();

                sql = "SELECT tblServiceTaskTech.dtmLabourStartDate, tblServiceTaskTech.dblLabourStartTime, tblServiceTaskTech.dtmLabourEndDate, tblServiceTaskTech.dblLabourEndTime, tblProviders.ProviderID, tblProviders.ProviderName ";
                sql += "FROM tblProviders INNER JOIN tblServiceTaskTech ON tblProviders.ProviderID = tblServiceTaskTech.strProviderID ";
                sql += string.Format("WHERE (((tblServiceTaskTech.lngServiceTaskID)={0})) ", sTaskID);
                dr = db.getDataReader(dbCommand, sql);
                while (dr.Read())
                {
                    // Each technician entry expands to one row per calendar day from labour start
                    // date to end date inclusive, so a Monday-to-Wednesday entry makes three rows.
                    // Dates are parsed from their string form with the current culture.
                    TimeSpan diff1 = DateTime.Parse(dr["dtmLabourEndDate"].ToString()) - DateTime.Parse(dr["dtmLabourStartDate"].ToString());

                    for (int i = 0; i < diff1.Days + 1; i++)
                    {
                        DataSetServiceGeneral.tblTechTaskDaysRow rowNoTime = dssg.tblTechTaskDays.NewtblTechTaskDaysRow();

                        dtRange = DateTime.Parse(dr["dtmLabourStartDate"].ToString()).AddDays(i);
                        rowNoTime[0] = dtRange.ToShortDateString();
                        rowNoTime[1] = dr["ProviderID"].ToString();
                        rowNoTime[2] = dr["ProviderName"].ToString();

                        // Holidays and the technician's time-off days weigh 2. Otherwise an
                        // entry's first and last days weigh 0.5 and the days in between weigh 1. A
                        // single-day entry matches the end-date test and weighs 0.5.
                        if (Utils.IsHoliday(dtRange) == true)
                        {
                            rowNoTime[3] = 2;
                        }
                        else if (Utils.IsTimeOff(dtRange, dr["ProviderID"].ToString()) == true)
                        {
                            rowNoTime[3] = 2;
                        }
                        else
                        {
                            if (dtRange.Equals(DateTime.Parse(dr["dtmLabourEndDate"].ToString())) == true)
                            {
                                rowNoTime[3] = 0.5;
                            }
                            else if (dtRange.Equals(DateTime.Parse(dr["dtmLabourStartDate"].ToString())) == true)
                            {
                                rowNoTime[3] = 0.5;
                            }
                            else
                            {
                                rowNoTime[3] = 1;
                            }
                        }
                        dssg.tblTechTaskDays.Rows.Add(rowNoTime);
                    }
                }
                dr.Close();

                // The span runs from the earliest to the latest day of any technician and is
                // counted inclusively, so days 1 to 3 give iNumDays 3. With no technician rows the
                // aggregates are empty, the date conversion throws, and the catch logs it without
                // writing a file.
                dtStart = Convert.ToDateTime(dssg.tblTechTaskDays.Compute("MIN(sDayColumn)", ""));
                dtEnd = Convert.ToDateTime(dssg.tblTechTaskDays.Compute("MAX(sDayColumn)", ""));
                TimeSpan diff = dtEnd - dtStart;
                iNumDays = diff.Days + 1;

                // Partial days falling on the overall first and last days are raised to 1.
                // Example: a single technician working Monday to Wednesday goes from 0.5, 1, 0.5
                // to 1, 1, 1.
                DataRow[] rowsByDate = dssg.tblTechTaskDays.Select();
                if (rowsByDate.Length != 0)
                {
                    for (int i = 0; i < rowsByDate.Length; i++)
                    {
                        if (rowsByDate[i].Field<DateTime>("sDayColumn").Equals(dtStart) && rowsByDate[i].Field<double>("dblValue") < 1.0)
                        {
                            rowsByDate[i].SetField("dblValue", 1);
                        }
                        if (rowsByDate[i].Field<DateTime>("sDayColumn").Equals(dtEnd) && rowsByDate[i].Field<double>("dblValue") < 1.0)
                        {
                            rowsByDate[i].SetField("dblValue", 1);
                        }
                    }
                }

                // Creates one provider row per technician, holding the sum of that provider's day
                // weights. Later day rows for the same provider are skipped because the provider
                // is already present.
                DataRow[] rows = dssg.tblTechTaskDays.Select();
                if (rows.Length != 0)
                {
                    for (int i = 0; i < rows.Length; i++)
                    {
                        DataRow[] rowsByProvider = dssg.tblProviders.Select(string.Format("sProviderID='{0}'", rows[i].Field<string>("sProviderid")));
                        if (rowsByProvider.Length == 0)
                        {
                            DataSetServiceGeneral.tblProvidersRow rowP = dssg.tblProviders.NewtblProvidersRow();
                            rowP[0] = rows[i].Field<string>("sProviderid");
                            rowP[4] = rows[i].Field<string>("sProviderName");
                            rowP[1] = dssg.tblTechTaskDays.Compute("SUM(dblValue)", string.Format("sProviderid='{0}'", rows[i].Field<string>("sProviderid")));
                            dssg.tblProviders.Rows.Add(rowP);
                        }
                    }
                }

                // Fills dblBonus and dblBonusAmount on the provider rows. The task ID, already
                // checked, is converted to int for the call.
                getTechBonusModule(dblInvoiceAmount, Convert.ToInt32(sTaskID), sInvoiceNumber, dssg, dbCommand);

                DataRow[] rowsP = dssg.tblProviders.Select();
                if (rowsP.Length != 0)
                {
                    for (int i = 0; i < rowsP.Length; i++)
                    {
                        // Each summary row holds provider name, days, share of the task span,
                        // bonus rate, and the bonus amount scaled by that share. Example: 2 days
                        // of a 4-day span give a share of 0.5, so an amount of 40 becomes 20.
                        DataSetServiceGeneral.tblTaskSummaryRow rowSM = dssg.tblTaskSummary.NewtblTaskSummaryRow();
                        rowSM[0] = rowsP[i].Field<string>("sProviderName");
                        rowSM[1] = rowsP[i].Field<double>("dblNumDays");
                        rowSM[2] = rowsP[i].Field<double>("dblNumDays") / iNumDays;
                        rowSM[3] = rowsP[i].Field<double>("dblBonus");
                        rowSM[4] = rowsP[i].Field<double>("dblBonusAmount") * (rowsP[i].Field<double>("dblNumDays") / iNumDays);
                        rowSM[5] = iNumDays;
                        dssg.tblTaskSummary.Rows.Add(rowSM);
                    }
                }

                // Recipients are registered and the index file is moved before the XML is written
                // under the current shared file name.
                EmailRecipients.addRecipients(831, "TASK", sTaskID, sBillTo, sShipTo, "", true);
                File.Move(Program.sInstallDir + Program.sSharedFileName + ".index", Program.sListeningFolder + Program.sSharedFileName + ".index");
                if (dssg == null)
                {
                    return;
                }
                using (FileStream fsxmldata = new FileStream(string.Format("{0}{1}.xml", Program.sListeningFolder + "\\", Program.sSharedFileName), FileMode.Create))
                {
                    dssg.WriteXml(fsxmldata, XmlWriteMode.WriteSchema);
                }
            }
            catch (Exception excep)
            {

                Program.WriteError(string.Format("TaskTicketXML.getTaskBonus{0}\r\n SQL = {1}", excep.Message, sql));
            }
        }

        /// <summary>
        /// Sets each provider row's dblBonus from tblProviders and its dblBonusAmount as a share of
        /// the invoice amount. The payroll cap comes from the user table registered as BONUS
        /// MODULE. When there is no cap or it is 0, the method returns before any row changes.
        /// Errors are logged and leave the rows as they are.
        /// </summary>
        private static void getTechBonusModule(double dblInvoiceAmount, long lTaskID, string sInvoiceID, DataSetServiceGeneral ds, OleDbCommand dbCommand)
        {
            try
            {
                double dblBonus = 0;
                double dblTechBonus = 0;
                string sPosition = "";
                double dblPayroll = 0;
                double dblTotalBonus = 0;
                double dblAdjust = 1;
                double dblAdjustPo = 1;
                string sTableName = "";
                string sField = "";
                string sServiceCode = "";
                string sSQL = "";

                // Service code of the task's main type, compared case-insensitively to HOLIDAY and
                // PRESSURE GEAR ONLY below.
                sServiceCode = db.getDataField2(string.Format("SELECT tblServiceTaskType.strServiceCode FROM tblServiceTaskType INNER JOIN tblServiceTask ON tblServiceTaskType.lngServiceTaskTypeID = tblServiceTask.lngServiceTaskTypeID WHERE (((tblServiceTask.lngServiceTaskID)={0}))", lTaskID));
                sTableName = db.getDataField2("SELECT strTableName FROM tblUserTables WHERE strCategory='INVSB' AND strDescription ='BONUS MODULE'");

                if (!string.IsNullOrEmpty(sTableName))
                {
                    // The payroll figure is Field1 of the row keyed by the invoice number. An
                    // empty value leaves payroll at 0.
                    sField = db.getDataField2(string.Format("SELECT Field1 FROM {0} WHERE strPrimaryKey = '{1}'", sTableName, (sInvoiceID ?? "").Replace("'", "''")));
                    if (!string.IsNullOrEmpty(sField))
                    {
                        dblPayroll = Convert.ToDouble(sField);
                    }
                }
                if (dblPayroll == 0) 
                { 
                    return; 
                }

                // A HOLIDAY task doubles every technician's rate factor.
                if (sServiceCode.ToUpper().Equals("HOLIDAY"))
                {
                    dblAdjustPo = 2.0;
                }

                DataRow[] rows = ds.tblProviders.Select("");
                double[] dblAdjustPos = new double[rows.Length];
                // First pass: looks up each provider's rate and position, records that provider's
                // factor in dblAdjustPos, and totals rate times factor. A provider missing from
                // tblProviders adds 0.
                for (int i = 0; i < rows.Length; i++)
                {
                    dblTechBonus = 0;
                    sPosition = "";
                    sSQL = string.Format("Select sPosition, dblBonus from tblProviders where ProviderID = '{0}'", (rows[i].Field<string>("sProviderID") ?? "").Replace("'", "''"));
                    OleDbDataReader dr = db.getDataReader(dbCommand, sSQL);
                    dr.Read();
                    if (dr.HasRows)
                    {
                        dblTechBonus = Convert.ToDouble(dr["dblBonus"]);
                        sPosition = dr["sPosition"].ToString();
                        rows[i].SetField("dblBonus", dblTechBonus);
                    }
                    dr.Close();

                    // For PRESSURE GEAR ONLY, a GENERAL OPERATOR (GO) gets factor 2 and everyone
                    // else 0.5.
                    if (sServiceCode.ToUpper().Equals("PRESSURE GEAR ONLY"))
                    {
                        if (sPosition.ToUpper().Equals("GENERAL OPERATOR (GO)"))
                        {
                            dblAdjustPo = 2.0;
                        }
                        else
                        {
                            dblAdjustPo = .5;
                        }
                    }
                    dblAdjustPos[i] = dblAdjustPo;
                    dblTotalBonus = dblTotalBonus + (dblTechBonus * dblAdjustPo);
                }

                // When the weighted total exceeds the payroll figure, every amount is scaled by
                // payroll over total. For example, rates 0.05 and 0.03 with payroll 0.06 give a
                // scale of 0.75.
                if (dblTotalBonus > dblPayroll)
                {
                    dblAdjust = dblPayroll / dblTotalBonus;
                }

                for (int i = 0; i < rows.Length; i++)
                {
                    dblBonus = 0;
                    // Each technician keeps the adjustment of the first loop.
                    dblBonus = rows[i].Field<double>("dblBonus") * dblAdjustPos[i];
                    // The amount is invoice times rate times factor times scale, so invoice 1000,
                    // rate 0.05, factor 1 and scale 0.75 give 37.5.
                    rows[i]["dblBonusAmount"] = dblInvoiceAmount * (dblBonus * dblAdjust);
                }
            }
            catch (Exception excep)
            {
                Program.WriteError(string.Format("TaskTicketXML.getTechBonusModule {0}", excep.Message));
            }
        }

        /// <summary>
        /// Returns the combined tax rate for a tax category within the tax group chosen by the
        /// billing preference. Errors are logged and give 0, which makes the caller's tax on that
        /// amount 0.
        /// </summary>
        private static double calcTaxRate(int iTaxCategoryID, bool ysnTaxByLineItem, string sBillToID, string sShipToID, int intServiceBillingTaxGroup, int lngServiceDeptTaxGroup)
        {
            try {
                double dblReturn = 0;
                int iTaxGroupID = 0;
                string sql = "";

                // intServiceBillingTaxGroup 0 uses the service department group, 1 the ship-to
                // customer's group and 2 the bill-to customer's group. Any other value uses group
                // 0.
                switch (intServiceBillingTaxGroup)
                {
                    case 0:
                        iTaxGroupID = lngServiceDeptTaxGroup;
                        break;
                    case 1:
                        iTaxGroupID = Convert.ToInt32(db.getDataField2(string.Format("SELECT tblCustomers.TaxGroupID FROM tblCustomers WHERE (((tblCustomers.CustomerID)='{0}'))", (sShipToID ?? "").Replace("'", "''"))));
                        break;
                    case 2:
                        iTaxGroupID = Convert.ToInt32(db.getDataField2(string.Format("SELECT tblCustomers.TaxGroupID FROM tblCustomers WHERE (((tblCustomers.CustomerID)='{0}'))", (sBillToID ?? "").Replace("'", "''"))));
                        break;
                    default:
                        iTaxGroupID = 0;
                        break;
                }

                // Without line-item tax, every tax in the group applies whatever the category.
                // With it, only taxes mapped to iTaxCategoryID in tblTaxCategoryCode are summed.
                // Example: a group with 0.05 and 0.08 gives 0.13, or 0.05 when only the first is
                // mapped to the category.
                if (ysnTaxByLineItem == false)
                {
                    sql = string.Format("SELECT Sum(tblTaxList.TaxRate) AS TaxRate FROM tblTaxList INNER JOIN tblTaxDetail ON tblTaxList.TaxID = tblTaxDetail.TaxID WHERE (((tblTaxDetail.GroupID)={0}))", iTaxGroupID);
                }
                else
                {
                    sql = "SELECT Sum(tblTaxList.TaxRate) AS TaxRate FROM (tblTaxList INNER JOIN tblTaxCategoryCode ON tblTaxList.TaxID = tblTaxCategoryCode.lngTaxID) INNER JOIN tblTaxDetail ON tblTaxList.TaxID = tblTaxDetail.TaxID ";
                    sql += string.Format("WHERE (((tblTaxCategoryCode.lngTaxCategoryID)={0}) AND ((tblTaxDetail.GroupID)={1}))", iTaxCategoryID, iTaxGroupID);
                }

                // When no tax matches, the sum comes back empty and the rate stays 0.
                string sRes = db.getDataField2(sql);
                if (!string.IsNullOrEmpty(sRes))
                {
                    dblReturn = Convert.ToDouble(db.getDataField2(sql));
                }
                return dblReturn;
            }
            catch (Exception excep) {
                Program.WriteError(string.Format("TaskTicketXML.calcTax {0}\r\n", excep.Message));
                return 0;
            }
        }

        /// <summary>
        /// Sums quantity times converted price over the task's used parts on the caller's open
        /// connection. No parts give 0, and an error is logged and also gives 0.
        /// </summary>
        private static double getPartsCharge(OleDbConnection dbConn, string lTaskID)
        {
            double dblReturn = 0;
            string sql = "";
            sql = string.Format("SELECT [dblQuantity]*[dblPriceConverted] AS partsCharge FROM tblServiceTaskPartsUsed WHERE (((tblServiceTaskPartsUsed.lngTaskID)={0}))", lTaskID);

            try
            {
                OleDbCommand dbCommand = new OleDbCommand();
                dbCommand.Connection = dbConn;
                OleDbDataReader dr = db.getDataReader(dbCommand, sql);
                while (dr.Read()) 
                {
                    dblReturn = dblReturn + Convert.ToDouble(dr["partsCharge"]);
                }
                dr.Close();
                return dblReturn;
            }
            catch (Exception excep)
            {
                Program.WriteError(string.Format("TaskTicketXML.getPartsCharge{0}\r\n", excep.Message));
                return 0;
            }
        }

        /// <summary>
        /// Sums converted price times quantity over the task's expenses. No expenses, or an error,
        /// give 0 as in getPartsCharge.
        /// </summary>
        private static double getExpenseCharge(OleDbConnection dbConn, string lTaskID)
        {
            double dblReturn = 0;
            string sql = "";
            sql = string.Format("SELECT (tblServiceTaskExpenses.dblPriceConverted * tblServiceTaskExpenses.dQuantity) AS priceCharge FROM tblServiceTaskExpenses WHERE (((tblServiceTaskExpenses.lngTaskID)={0}))", lTaskID);

            try
            {
                OleDbCommand dbCommand = new OleDbCommand();
                dbCommand.Connection = dbConn;
                OleDbDataReader dr = db.getDataReader(dbCommand, sql);
                while (dr.Read())
                {
                    dblReturn = dblReturn + Convert.ToDouble(dr["priceCharge"]);
                }
                dr.Close();
                return dblReturn;
            }
            catch (Exception excep)
            {
                Program.WriteError(string.Format("TaskTicketXML.getExpenseCharge{0}\r\n", excep.Message));
                return 0;
            }
        }

        /// <summary>
        /// Reads the summed dblServiceCharge of the task's tblServiceTaskSEMulti rows as Charges
        /// and adds up whatever rows come back. No row, or an error, leaves 0.
        /// </summary>
        private static double getEquipmentCharge(OleDbConnection dbConn, string lTaskID)
        {
            double dblReturn = 0;
            string sql = "";
            sql = string.Format("SELECT (select COALESCE(SUM(dblServiceCharge), 0)) AS Charges FROM tblServiceTaskSEMulti WHERE(lngServiceTaskID = {0})", lTaskID);

            try
            {
                OleDbCommand dbCommand = new OleDbCommand();
                dbCommand.Connection = dbConn;
                OleDbDataReader dr = db.getDataReader(dbCommand, sql);
                while (dr.Read())
                {
                    dblReturn = dblReturn + Convert.ToDouble(dr["Charges"]);
                }
                dr.Close();
                return dblReturn;
            }
            catch (Exception excep)
            {
                Program.WriteError(string.Format("TaskTicketXML.getEquipmentCharge{0}\r\n", excep.Message));
                return 0;
            }
        }

        /// <summary>
        /// Bills the summed technician hours at the task's labour and travel rate codes after
        /// taking away hours covered by the contract or the equipment, and writes the results into
        /// dBilledLabour and dBilledTravel. On an error it logs and leaves both ref values
        /// untouched.
        /// </summary>
        private static void getServiceCharge(OleDbConnection dbConn, string lTaskID, ref double dBilledLabour, ref double dBilledTravel, long lSECID, long lSEID, int intLabourIncludedFlag, int intTravelIncludedFlag, string sLabourRate, string sTravelRate)
        {
                double dblTravelHrs = 0;
                double dblLabourHrs = 0;
                double dblLabourTo = 0;
                double dblTravelTo = 0;
                string sql = "";

                try
            {
                OleDbCommand dbCommand = new OleDbCommand();
                dbCommand.Connection = dbConn;

                // db.iDatabaseType 1 gets the DISTINCTROW form. Both forms sum billed hours over
                // all technician rows of the task into one row.
                if (db.iDatabaseType == 1)
                {
                    sql = string.Format("SELECT DISTINCTROW Sum(tblServiceTaskTech.dblBilledLabourHours) AS LabourHours, Sum(tblServiceTaskTech.dblBilledTravelHours) AS TravelHours From tblServiceTaskTech WHERE tblServiceTaskTech.lngServiceTaskID={0}", lTaskID);
                }
                else
                {
                    //SQL Server does not accept DISTINCTROW
                    sql = string.Format("SELECT DISTINCT Sum(tblServiceTaskTech.dblBilledLabourHours) AS LabourHours, Sum(tblServiceTaskTech.dblBilledTravelHours) AS TravelHours From tblServiceTaskTech WHERE tblServiceTaskTech.lngServiceTaskID={0}", lTaskID);
                }

                OleDbDataReader dr = db.getDataReader(dbCommand, sql);
                if (dr.Read())
                {
                    if (!string.IsNullOrEmpty(dr["LabourHours"].ToString()))
                    {
                        dblLabourHrs = dblLabourHrs + Convert.ToDouble(dr["LabourHours"]);
                    }

                    if (!string.IsNullOrEmpty(dr["TravelHours"].ToString()))
                    {
                        dblTravelHrs = dblTravelHrs + Convert.ToDouble(dr["TravelHours"]);
                    }
                }
                dr.Close();

                dblLabourTo = dblLabourHrs;
                dblTravelTo = dblTravelHrs;

                // Contract hours apply only when the task has a contract. Flag 1 bills no hours
                // and flag 2 bills only the hours beyond the contract's remaining balance. Flag 0,
                // or any other value, bills all hours.
                if (lSECID != 0)
                {
                    double dblLaborHoursRemainingEnd = 0;
                    double dblTravelHoursRemainingEnd = 0;
                    double dblLaborHoursRemaining = 0;
                    double dblTravelHoursRemaining = 0;

                    //Check determine if Labor or Time is included
                    dr = db.getDataReader(dbCommand, string.Format("SELECT dblLabourHoursRemaining, dblTravelHoursRemaining FROM tblServiceEquipmentContract WHERE lngSECID={0}", lSECID));
                    if (dr.Read())
                    {
                        dblLaborHoursRemaining = Convert.ToDouble(dr["dblLabourHoursRemaining"]);
                        dblTravelHoursRemaining = Convert.ToDouble(dr["dblTravelHoursRemaining"]);
                    }
                    dr.Close();


                    if (intLabourIncludedFlag == 1) //All Labor Included
                    {
                        dblLabourTo = 0;
                    }
                    else if (intLabourIncludedFlag == 2) // Some labor included, find beginning and ending time billed
                    {
                        // Example: 10 labour hours against 4 remaining bill 6, while 3 hours
                        // against 4 remaining bill 0. With no remaining balance, all 10 are
                        // billed.
                        dblLaborHoursRemainingEnd = dblLaborHoursRemaining;
                        if (dblLaborHoursRemaining > 0)
                        {
                            dblLaborHoursRemainingEnd = dblLaborHoursRemaining - dblLabourHrs;
                            if (dblLaborHoursRemainingEnd < 0)
                                dblLaborHoursRemainingEnd = 0;
                            dblLabourTo = dblLabourHrs - dblLaborHoursRemaining;
                            if (dblLabourTo < 0)
                                dblLabourTo = 0;
                        }
                    }

                    if (intTravelIncludedFlag == 1) //All Time Inlcuded
                    {
                        dblTravelTo = 0;
                    }
                    else if (intTravelIncludedFlag == 2) // Some time included, find beginning and ending time billed
                    {
                        dblTravelHoursRemainingEnd = dblTravelHoursRemaining;
                        if (dblTravelHoursRemaining > 0)
                        {
                            dblTravelHoursRemainingEnd = dblTravelHoursRemaining - dblTravelHrs;
                            if (dblTravelHoursRemainingEnd < 0)
                                dblTravelHoursRemainingEnd = 0;
                            dblTravelTo = dblTravelHrs - dblTravelHoursRemaining;
                            if (dblTravelTo < 0)
                                dblTravelTo = 0;
                        }
                    }
                }
                else if (lSEID != 0)
                {
                    // With equipment but no contract, only the all-included flag matters. Flag 2
                    // has no balance to draw from, so all hours are billed.
                    if (intLabourIncludedFlag == 1) //All Labor Included
                        dblLabourTo = 0;
                    if (intTravelIncludedFlag == 1) //All Travel Included
                        dblTravelTo = 0;
                }

                // Hours are priced through the tiered rate table found by rate code, and 0 hours
                // give 0 without a query.
                dBilledLabour = CalcBilledDollars(dblLabourTo, sLabourRate, dbCommand);
                dBilledTravel = CalcBilledDollars(dblTravelTo, sTravelRate, dbCommand);
            }
            catch (Exception excep)
            {
                Program.WriteError(string.Format("TaskTicketXML.getServiceCharge{0}\r\n", excep.Message));
            }
        }

        /// <summary>
        /// Prices each technician row of the task at that row's own labour and travel rate IDs, and
        /// splits overtime off at the overtime rate IDs when they differ. Results are added onto
        /// the ref totals, which doXML passes in as 0. When labour and travel are both fully
        /// included, no rows are read and the totals stay unchanged.
        /// </summary>
        private static void getServiceChargeByTech(OleDbConnection dbConn, string lTaskID, ref double dBilledTotalLabour, ref double dBilledTotalTravel, long lSECID, long lSEID, int intLabourIncludedFlag, int intTravelIncludedFlag)
        {
            double dblLabourRemain = 0;
            double dblTravelRemain = 0;
            bool ysnLLabourOpen = true;
            bool ysnLTravelOpen = true;

            string sql = "";
            OleDbDataReader dr;
            OleDbCommand dbCommand = new OleDbCommand();
            dbCommand.Connection = dbConn;
            double dblContractLabourHours = 0;
            double dblContractTravelHours = 0;

            try
            {
                // Remaining contract hours are read only when there is a contract. Without one, a
                // some-included flag subtracts 0.
                if (lSECID != 0)
                {
                    dr = db.getDataReader(dbCommand, string.Format("SELECT dblLabourHoursRemaining, dblTravelHoursRemaining FROM tblServiceEquipmentContract WHERE lngSECID={0}", lSECID));
                    if (dr.Read())
                    {
                        dblContractLabourHours = Convert.ToDouble(dr["dblLabourHoursRemaining"]);
                        dblContractTravelHours = Convert.ToDouble(dr["dblTravelHoursRemaining"]);
                    }
                    dr.Close();
                }

                //Determine Labour Included
                switch (intLabourIncludedFlag)
                {
                    // Flag 1 closes that side entirely. Flag 2 sets the hours subtracted from each
                    // technician row.
                    case 0: //None included
                        break;
                    case 1: //All included
                        ysnLLabourOpen = false;
                        break;
                    case 2: //Some included
                        dblLabourRemain = dblContractLabourHours;
                        break;
                }

                //Determine Travel Included
                switch (intTravelIncludedFlag)
                {
                    case 0: //None included
                        break;
                    case 1: //All included
                        ysnLTravelOpen = false;
                        break;
                    case 2: //Some included
                        dblTravelRemain = dblContractTravelHours;
                        break;
                }

                if ((ysnLTravelOpen == true) || (ysnLLabourOpen == true))
                {
                    double dblLabourHoursUsed = 0;
                    double dblTravelHoursUsed = 0;

                    sql = string.Format("SELECT * FROM tblServiceTaskTech WHERE lngServiceTaskID={0}", lTaskID);
                    dr = db.getDataReader(dbCommand, sql);
                    while (dr.Read())
                    {
                        // Each row's billable hours are its billed hours minus the included
                        // balance, floored at 0. For example, 8 used with 2 included gives 6.
                        dblLabourHoursUsed = Convert.ToDouble(dr["dblBilledLabourHours"]);
                        dblTravelHoursUsed = Convert.ToDouble(dr["dblBilledTravelHours"]);

                        if (ysnLLabourOpen == true)
                        {
                            //Check to see if included
                            dblContractLabourHours = dblLabourHoursUsed - dblLabourRemain;
                            if (dblContractLabourHours < 0)
                            {
                                dblContractLabourHours = 0;
                            }

                            //Check to see if different billing rates
                            if ((int)dr["lLabourRateID"] != (int)dr["lLabourOTRateID"])
                            {
                                // When overtime has its own rate, the overtime hours come out of
                                // the regular hours and are billed at that rate. For example, 6
                                // billable hours with 2 overtime bill 4 at the regular rate and 2
                                // at the overtime rate. Equal rate IDs leave overtime inside the
                                // regular hours.
                                if (Convert.ToDouble(dr["dblOverTimeLabourHours"]) > 0)
                                {
                                    dblContractLabourHours = dblContractLabourHours - Convert.ToDouble(dr["dblOverTimeLabourHours"]);
                                    if (dblContractLabourHours < 0)
                                    {
                                        dblContractLabourHours = 0;
                                    }
                                    dBilledTotalLabour = dBilledTotalLabour + TaskTicketXML.CalcBilledDollarsById(Convert.ToDouble(dr["dblOverTimeLabourHours"]), (int)dr["lLabourOTRateID"], dbConn);
                                }
                            }

                            //Calc billed amount
                            dBilledTotalLabour = dBilledTotalLabour + TaskTicketXML.CalcBilledDollarsById(dblContractLabourHours, (int)dr["lLabourRateID"], dbConn);
                        }

                        // Travel follows the same steps as labour, using the travel balance,
                        // travel rates and travel overtime columns.
                        if (ysnLTravelOpen == true)
                        {
                            //Check to see if included
                            dblContractTravelHours = dblTravelHoursUsed - dblTravelRemain;
                            if (dblContractTravelHours < 0)
                            {
                                dblContractTravelHours = 0;
                            }

                            //Check to see if different billing rates
                            if ((int)dr["lTravelRateID"] != (int)dr["lTravelOTRateID"])
                            {
                                if (Convert.ToDouble(dr["dblOverTimeTravelHours"]) > 0)
                                {
                                    dblContractTravelHours = dblContractTravelHours - Convert.ToDouble(dr["dblOverTimeTravelHours"]);
                                    if (dblContractTravelHours < 0)
                                    {
                                        dblContractTravelHours = 0;
                                    }
                                    dBilledTotalTravel = dBilledTotalTravel + TaskTicketXML.CalcBilledDollarsById(Convert.ToDouble(dr["dblOverTimeTravelHours"]), (int)dr["lTravelOTRateID"], dbConn);
                                }
                            }

                            //Calc billed amount
                            dBilledTotalTravel = dBilledTotalTravel + TaskTicketXML.CalcBilledDollarsById(dblContractTravelHours, (int)dr["lTravelRateID"], dbConn);
                        }
                    }
                    dr.Close();
                }
            }
            catch (Exception excep)
            {
                Program.WriteError(string.Format("TaskTicketXML.getServiceChargeByTech{0}\r\n", excep.Message));
            }
        }

        /// <summary>
        /// Prices hours against one tblLaborRate row found by LaborCode. The first block of time is
        /// charged from a Min column and each later block from a Next column, each block rounded up
        /// to its step. Zero hours return 0 without a query, and an unknown code gives 0. An error
        /// is logged and returns whatever was summed before it.
        /// </summary>
        public static double CalcBilledDollars(double dblHours, string sRateID, OleDbCommand dbCommand)
        {
            if (dblHours == 0)
            {
                return 0;
            }

            double dblReturn = 0;

            try
            {
                double dblMinutes = dblHours * 60;
                double dblTo = dblMinutes;
                double dLoop = 0;
                
                OleDbDataReader dr = db.getDataReader(dbCommand, string.Format("SELECT tblLaborRate.* FROM tblLaborRate WHERE (((tblLaborRate.LaborCode)='{0}'))", (sRateID ?? "").Replace("'", "''")));
                dr.Read();
                if (dr.HasRows)
                {
                    // First block: more than 45 minutes counts as 60, more than 30 as 45, more
                    // than 15 as 30, more than 10 as 15, more than 5 as 10, and anything else as
                    // 5. Times above 60 minutes also start with a 60-minute block.
                    if (dblMinutes > 60)
                        dLoop = 60;
                    else if (dblMinutes > 45)
                        dLoop = 60;
                    else if (dblMinutes > 30)
                        dLoop = 45;
                    else if (dblMinutes > 15)
                        dLoop = 30;
                    else if (dblMinutes > 10)
                        dLoop = 15;
                    else if (dblMinutes > 5)
                        dLoop = 10;
                    else
                        dLoop = 5;

                    dblReturn = Convert.ToDouble(dr[string.Format("Min{0}", dLoop)]);
                    dblTo = dblMinutes - dLoop;

                    // An exact first block ends here. A first block that overshoots leaves a
                    // negative remainder, so the loop below does not run: 20 minutes are charged
                    // as Min30 only.
                    if (dblTo == 0)
                    {
                        dr.Close();
                        dr.Dispose();
                        return dblReturn;
                    }

                    // The remaining time is taken in blocks of up to 60 minutes, each rounded up
                    // to a multiple of 5 and priced from the matching Next column. Example: 130
                    // minutes charge Min60, then Next60 for 60 of the 70 minutes left, then Next10
                    // for the last 10.
                    while (dblTo > 0)
                    {
                        if (dblTo > 60)
                            dLoop = 60;
                        else if (dblTo > 55)
                            dLoop = 60;
                        else if (dblTo > 50)
                            dLoop = 55;
                        else if (dblTo > 45)
                            dLoop = 50;
                        else if (dblTo > 40)
                            dLoop = 45;
                        else if (dblTo > 35)
                            dLoop = 40;
                        else if (dblTo > 30)
                            dLoop = 35;
                        else if (dblTo > 25)
                            dLoop = 30;
                        else if (dblTo > 20)
                            dLoop = 25;
                        else if (dblTo > 15)
                            dLoop = 20;
                        else if (dblTo > 10)
                            dLoop = 15;
                        else if (dblTo > 5)
                            dLoop = 10;
                        else
                            dLoop = 5;

                        dblTo = dblTo - dLoop;
                        dblReturn = dblReturn + Convert.ToDouble(dr[string.Format("Next{0}", dLoop)]);
                    }
                }
                dr.Close();
            }
            catch (Exception excep)
            {
                Program.WriteError(string.Format("TaskTicketXML.CalcBilledDollars{0}", excep.Message));
            }
            return dblReturn;
        }

        /// <summary>
        /// Same tiered pricing as CalcBilledDollars, but the rate row is found by its numeric
        /// lngID, and the command is built on the caller's connection.
        /// </summary>
        public static double CalcBilledDollarsById(double dblHours, int iRateID, OleDbConnection dbConn)
        {
            if (dblHours == 0)
            {
                return 0;
            }

            double dblReturn = 0;

            try
            {
                OleDbCommand dbCommand = new OleDbCommand();
                dbCommand.Connection = dbConn;
                double dblMinutes = dblHours * 60;
                double dblTo = dblMinutes;
                double dLoop = 0;

                OleDbDataReader dr = db.getDataReader(dbCommand, string.Format("SELECT tblLaborRate.* FROM tblLaborRate WHERE (((tblLaborRate.lngID)={0}))", iRateID));
                dr.Read();
                if (dr.HasRows)
                {
                    if (dblMinutes > 60)
                        dLoop = 60;
                    else if (dblMinutes > 45)
                        dLoop = 60;
                    else if (dblMinutes > 30)
                        dLoop = 45;
                    else if (dblMinutes > 15)
                        dLoop = 30;
                    else if (dblMinutes > 10)
                        dLoop = 15;
                    else if (dblMinutes > 5)
                        dLoop = 10;
                    else
                        dLoop = 5;

                    dblReturn = Convert.ToDouble(dr[string.Format("Min{0}", dLoop)]);
                    dblTo = dblMinutes - dLoop;

                    if (dblTo == 0)
                    {
                        dr.Close();
                        dr.Dispose();
                        return dblReturn;
                    }

                    while (dblTo > 0)
                    {
                        if (dblTo > 60)
                            dLoop = 60;
                        else if (dblTo > 55)
                            dLoop = 60;
                        else if (dblTo > 50)
                            dLoop = 55;
                        else if (dblTo > 45)
                            dLoop = 50;
                        else if (dblTo > 40)
                            dLoop = 45;
                        else if (dblTo > 35)
                            dLoop = 40;
                        else if (dblTo > 30)
                            dLoop = 35;
                        else if (dblTo > 25)
                            dLoop = 30;
                        else if (dblTo > 20)
                            dLoop = 25;
                        else if (dblTo > 15)
                            dLoop = 20;
                        else if (dblTo > 10)
                            dLoop = 15;
                        else if (dblTo > 5)
                            dLoop = 10;
                        else
                            dLoop = 5;

                        dblTo = dblTo - dLoop;
                        dblReturn = dblReturn + Convert.ToDouble(dr[string.Format("Next{0}", dLoop)]);
                    }
                }
                dr.Close();
            }
            catch (Exception excep)
            {
                Program.WriteError(string.Format("TaskTicketXML.CalcBilledDollars{0}", excep.Message));
            }
            return dblReturn;
        }

        /// <summary>
        /// Taxes each used part line at the rate of its inventory tax category, on quantity times
        /// average retail. Lines whose item number is not in tblInventory drop out of the inner
        /// join and are not taxed. Errors give 0.
        /// </summary>
        private static double getPartsTax(OleDbConnection dbConn, string lTaskID, bool ysnTaxByLineItem, string sBillToID, string sShipToID, int intServiceBillingTaxGroup, int lngServiceDeptTaxGroup)
        {
            double dblReturn = 0;
            double dblTaxRate = 0;

            string sql = "SELECT [dblQuantity]*[dblAvgRetail] AS total, tblInventory.lngTaxCategoryID FROM (tblServiceTask INNER JOIN tblServiceTaskPartsUsed ON tblServiceTask.lngServiceTaskID = tblServiceTaskPartsUsed.lngTaskID) INNER JOIN tblInventory ON tblServiceTaskPartsUsed.strItemNumber = tblInventory.ItemNumber ";
            sql += string.Format("WHERE (((tblServiceTaskPartsUsed.lngTaskID)={0}))", lTaskID);

            try
            {
                OleDbCommand dbCommand = new OleDbCommand();
                dbCommand.Connection = dbConn;

                OleDbDataReader dr = db.getDataReader(dbCommand, sql);
                while (dr.Read())
                {
                    // calcTaxRate runs once per part line, including its customer tax-group
                    // lookup.
                    dblTaxRate = calcTaxRate(Convert.ToInt32(dr["lngTaxCategoryID"]), ysnTaxByLineItem, sBillToID, sShipToID, intServiceBillingTaxGroup, lngServiceDeptTaxGroup);
                    dblReturn = dblReturn + (Convert.ToDouble(dr["total"]) * dblTaxRate);
                }
                dr.Close();
                return dblReturn;
            }
            catch (Exception excep)
            {
                Program.WriteError(string.Format("TaskTicketXML.getPartsTax{0}\r\n", excep.Message));
                return 0;
            }
        }

        /// <summary>
        /// Taxes each expense at the rate of its expense type's tax category, on quantity times
        /// converted price. Expenses without a matching expense type are left out by the inner
        /// join, and errors give 0.
        /// </summary>
        private static double getExpenseTax(OleDbConnection dbConn, string lTaskID, bool ysnTaxByLineItem, string sBillToID, string sShipToID, int intServiceBillingTaxGroup, int lngServiceDeptTaxGroup)
        {
            double dblResults = 0;
            double dblTaxRate = 0;

            string sql = "SELECT tblServiceTaskExpenses.dQuantity, tblServiceTaskExpenses.dblPriceConverted, tblExpenseTypes.lngTaxCategoryID FROM tblExpenseTypes INNER JOIN tblServiceTaskExpenses ON tblExpenseTypes.lngExpenseTypeID = tblServiceTaskExpenses.lngExpenseTypeID ";
            sql += string.Format("WHERE (((tblServiceTaskExpenses.lngTaskID)={0}))", lTaskID);

            try
            {
                OleDbCommand dbCommand = new OleDbCommand();
                dbCommand.Connection = dbConn;

                OleDbDataReader dr = db.getDataReader(dbCommand, sql);
                while (dr.Read())
                {
                    dblTaxRate = calcTaxRate(Convert.ToInt32(dr["lngTaxCategoryID"]), ysnTaxByLineItem, sBillToID, sShipToID, intServiceBillingTaxGroup, lngServiceDeptTaxGroup);
                    dblResults = dblResults + (Convert.ToDouble(dr["dQuantity"]) * Convert.ToDouble(dr["dblPriceConverted"]) * dblTaxRate);
                }
                dr.Close();
                return dblResults;
            }
            catch (Exception excep)
            {
                Program.WriteError(string.Format("TaskTicketXML.getExpenseTax{0}\r\n", excep.Message));
                return 0;
            }
        }

        /// <summary>
        /// Adds one tblLastTask row describing the most recent earlier task on the same equipment
        /// for the same ship-to, with up to three of its meter readings and one technician name.
        /// Nothing is added when there is no earlier task, and errors are logged.
        /// </summary>
        public static void getLastSETask(string sShipToID, string lTaskID, int lngSEID, DateTime dtmCreatedDate, OleDbCommand dbCommand, DataSetTaskTicket ds)
        {
            string sql = "";
            string d = "";
            bool b = false;
            string sLastTaskID = "";
            string sLastTaskNumber = "";
            string sDescription = "";
            string sWorkPerformed = "";
            string sCreatedUser = "";
            DateTime dtmCreatedDateFound = DateTime.MinValue;

            // db.iDatabaseType 1 wraps date literals in # marks, and other types use single
            // quotes.
            if (db.iDatabaseType == 1)
            {
                d = "#";
            }
            else
            {
                d = "'";
            }

            sql = "SELECT TOP 1 tblServiceTask.lngServiceTaskID, tblServiceTask.strServiceTaskNumber, tblServiceTask.dtmServiceTaskCreatedDate, tblServiceTask.memDescription, tblServiceTask.memWorkPerformed, tblServiceTask.sCreatedUser ";
            sql += "FROM tblServiceRequest INNER JOIN tblServiceTask ON tblServiceRequest.lngServiceRequestID = tblServiceTask.lngServiceRequestID ";
            // The cut-off is the date part of the current task's creation time, so only tasks
            // dated before that day qualify, newest first. A cut-off of DateTime.MinValue finds
            // none.
            sql += string.Format("WHERE (((tblServiceTask.dtmServiceTaskCreatedDate)<{0}{1}{0}) AND ((tblServiceTask.lngSEID)={2}) AND ((tblServiceRequest.strShipTo)='{3}')) ORDER BY tblServiceTask.dtmServiceTaskCreatedDate DESC", d, dtmCreatedDate.ToString("yyyy-MM-dd"), lngSEID, (sShipToID ?? "").Replace("'", "''"));

            try
            {
                OleDbDataReader dr = db.getDataReader(dbCommand, sql);
                dr.Read();
                if (dr.HasRows)
                {
                    sLastTaskID = dr["lngServiceTaskID"].ToString();
                    sLastTaskNumber = dr["strServiceTaskNumber"].ToString();
                    sDescription = dr["memDescription"].ToString();
                    sWorkPerformed = dr["memWorkPerformed"].ToString();
                    sCreatedUser = dr["sCreatedUser"].ToString();
                    dtmCreatedDateFound = Convert.ToDateTime(dr["dtmServiceTaskCreatedDate"]);
                    b = true;
                }
                dr.Close();

                if (b == true)
                {
                    DataSetTaskTicket.tblLastTaskRow row = ds.tblLastTask.NewtblLastTaskRow();
                    row["LastTaskID"] = sLastTaskID;
                    row["LastTaskNumber"] = sLastTaskNumber;
                    row["dtmServiceTaskCreatedDate"] = dtmCreatedDateFound;
                    row["memDescription"] = sDescription;
                    row["memWorkPerformed"] = sWorkPerformed;
                    row["sCreatedUser"] = sCreatedUser;
                    int iCounter = 1;

                    sql = "SELECT tblServiceEquipmentMeter.strMeterName, tblServiceEquipmentMeterReading.lngMeterReading, tblServiceEquipmentMeterReading.dtmReadingDate ";
                    sql += "FROM tblServiceEquipmentMeter INNER JOIN tblServiceEquipmentMeterReading ON tblServiceEquipmentMeter.lngSEMID = tblServiceEquipmentMeterReading.lngSEMID ";
                    sql += string.Format("WHERE (((tblServiceEquipmentMeterReading.lngServiceTaskID)={0}))", sLastTaskID);
                    dr = db.getDataReader(dbCommand, sql);
                    while (dr.Read())
                    {
                        // Only the first three readings fill the numbered columns 1 to 3, in the
                        // order the database returns them. Any further readings are read and
                        // ignored.
                        if (iCounter < 4)
                        {
                            row[string.Format("strMeterName{0}", iCounter)] = dr["strMeterName"].ToString();
                            row[string.Format("lngMeterReading{0}", iCounter)] = dr["lngMeterReading"].ToString();
                            row[string.Format("dtmReadingDate{0}", iCounter)] = Convert.ToDateTime(dr["dtmReadingDate"]).ToShortDateString();
                            iCounter++;
                        }
                    }
                    dr.Close();

                    // One technician name from the earlier task, whichever row TOP 1 returns.
                    row["Technician"] = db.getDataField2(string.Format("SELECT TOP 1 tblProviders.ProviderName FROM tblProviders INNER JOIN tblServiceTaskTech ON tblProviders.ProviderID = tblServiceTaskTech.strProviderID WHERE (((tblServiceTaskTech.lngServiceTaskID)={0}))", sLastTaskID));
                    row["TaskID"] = lTaskID;
                    ds.tblLastTask.Rows.Add(row);
                }
            }
            catch (Exception excep)
            {
                Program.WriteError(string.Format("getLastSETask{0}\r\n SQL = {1}", excep.Message, sql));
            }
        }

        /// <summary>
        /// Adds tblSummarizedTime rows per start date, first for travel and then for labour. Each
        /// row holds minutes summed over all technicians of the task for that date, plus summed
        /// overtime. The queries use SQL Server syntax: DateDiff(MINUTE, ...) and the
        /// dbo.GetDateTime function.
        /// </summary>
        private static void getSummarizedTechTimes(OleDbConnection dbConn, string lTaskID, DataSetTaskTicket ds)
        {
            try
            {
                string sql = "";                

                sql = "SELECT tblServiceTaskTravel.dtmStartDate, Sum(DateDiff(MINUTE,([dbo].[GetDateTime]([dtmStartDate],[dblStartTime])),[dbo].[GetDateTime]([dtmEndDate],[dblEndTime]))) AS Hours, tblServiceTaskTech.lngServiceTaskID, Sum(dblOverTimeHours) as HoursOT FROM tblServiceTaskTech INNER JOIN tblServiceTaskTravel ON tblServiceTaskTech.lngServiceTaskTechID = tblServiceTaskTravel.lngServiceTaskTechID ";
                sql += string.Format("GROUP BY tblServiceTaskTravel.dtmStartDate, tblServiceTaskTech.lngServiceTaskID HAVING (((tblServiceTaskTech.lngServiceTaskID)={0}))", lTaskID);

                OleDbCommand dbCommand = new OleDbCommand();
                dbCommand.Connection = dbConn;
                OleDbDataReader dr = db.getDataReader(dbCommand, sql);
                while (dr.Read())
                {
                    DataSetTaskTicket.tblSummarizedTimeRow rowST = ds.tblSummarizedTime.NewtblSummarizedTimeRow();
                    rowST["dtmDate"] = Convert.ToDateTime(dr["dtmStartDate"]);
                    // Minutes become hours rounded to two places away from zero, so 135 minutes
                    // give 2.25 and 100 minutes give 1.67. Overtime is already in hours and is
                    // only rounded. A null sum throws, and the catch logs it after the rows added
                    // so far.
                    rowST["dblHours"] = Math.Round((Convert.ToDouble(dr["Hours"])) / 60, 2, MidpointRounding.AwayFromZero);
                    rowST["dblHoursOT"] = Math.Round(Convert.ToDouble(dr["HoursOT"]), 2, MidpointRounding.AwayFromZero);
                    rowST["sType"] = "Travel";
                    ds.tblSummarizedTime.Rows.Add(rowST);
                }
                dr.Close();

                sql = "SELECT tblServiceTaskLabour.dtmStartDate, Sum(DateDiff(MINUTE,([dbo].[GetDateTime]([dtmStartDate],[dblStartTime])),[dbo].[GetDateTime]([dtmEndDate],[dblEndTime]))) AS Hours, tblServiceTaskTech.lngServiceTaskID, Sum(dblOverTimeHours) as HoursOT FROM tblServiceTaskTech INNER JOIN tblServiceTaskLabour ON tblServiceTaskTech.lngServiceTaskTechID = tblServiceTaskLabour.lngServiceTaskTechID ";
                sql += string.Format("GROUP BY tblServiceTaskLabour.dtmStartDate, tblServiceTaskTech.lngServiceTaskID HAVING (((tblServiceTaskTech.lngServiceTaskID)={0}))", lTaskID);
                dr = db.getDataReader(dbCommand, sql);
                while (dr.Read())
                {
                    DataSetTaskTicket.tblSummarizedTimeRow rowST = ds.tblSummarizedTime.NewtblSummarizedTimeRow();
                    rowST["dtmDate"] = Convert.ToDateTime(dr["dtmStartDate"]);
                    rowST["dblHours"] = Math.Round((Convert.ToDouble(dr["Hours"])) / 60, 2, MidpointRounding.AwayFromZero);
                    rowST["dblHoursOT"] = Math.Round(Convert.ToDouble(dr["HoursOT"]), 2, MidpointRounding.AwayFromZero);
                    rowST["sType"] = "Labor";
                    ds.tblSummarizedTime.Rows.Add(rowST);
                }
                dr.Close();
            }
            catch (Exception excep)
            {
                Program.WriteError(string.Format("TaskTicketXML.getSummarizedTechTimes{0}\r\n", excep.Message));
            }
        }

        /// <summary>
        /// Runs the same two queries as getSummarizedTechTimes, but passes the two-place hours and
        /// overtime values through db.RoundNearestHalf before storing them.
        /// </summary>
        private static void getSummarizedTechTimesRounded(OleDbConnection dbConn, string lTaskID, DataSetTaskTicket ds)
        {
            try
            {
                string sql = "";

                sql = "SELECT tblServiceTaskTravel.dtmStartDate, Sum(DateDiff(MINUTE,([dbo].[GetDateTime]([dtmStartDate],[dblStartTime])),[dbo].[GetDateTime]([dtmEndDate],[dblEndTime]))) AS Hours, tblServiceTaskTech.lngServiceTaskID, Sum(dblOverTimeHours) as HoursOT FROM tblServiceTaskTech INNER JOIN tblServiceTaskTravel ON tblServiceTaskTech.lngServiceTaskTechID = tblServiceTaskTravel.lngServiceTaskTechID ";
                sql += string.Format("GROUP BY tblServiceTaskTravel.dtmStartDate, tblServiceTaskTech.lngServiceTaskID HAVING (((tblServiceTaskTech.lngServiceTaskID)={0}))", lTaskID);

                OleDbCommand dbCommand = new OleDbCommand();
                dbCommand.Connection = dbConn;
                OleDbDataReader dr = db.getDataReader(dbCommand, sql);
                while (dr.Read())
                {
                    DataSetTaskTicket.tblSummarizedTimeRow rowST = ds.tblSummarizedTime.NewtblSummarizedTimeRow();
                    rowST["dtmDate"] = Convert.ToDateTime(dr["dtmStartDate"]);
                    rowST["dblHours"] = db.RoundNearestHalf(Math.Round((Convert.ToDouble(dr["Hours"])) / 60, 2, MidpointRounding.AwayFromZero));
                    rowST["dblHoursOT"] = db.RoundNearestHalf(Math.Round(Convert.ToDouble(dr["HoursOT"]), 2, MidpointRounding.AwayFromZero));
                    rowST["sType"] = "Travel";
                    ds.tblSummarizedTime.Rows.Add(rowST);
                }
                dr.Close();

                sql = "SELECT tblServiceTaskLabour.dtmStartDate, Sum(DateDiff(MINUTE,([dbo].[GetDateTime]([dtmStartDate],[dblStartTime])),[dbo].[GetDateTime]([dtmEndDate],[dblEndTime]))) AS Hours, tblServiceTaskTech.lngServiceTaskID, Sum(dblOverTimeHours) as HoursOT FROM tblServiceTaskTech INNER JOIN tblServiceTaskLabour ON tblServiceTaskTech.lngServiceTaskTechID = tblServiceTaskLabour.lngServiceTaskTechID ";
                sql += string.Format("GROUP BY tblServiceTaskLabour.dtmStartDate, tblServiceTaskTech.lngServiceTaskID HAVING (((tblServiceTaskTech.lngServiceTaskID)={0}))", lTaskID);
                dr = db.getDataReader(dbCommand, sql);
                while (dr.Read())
                {
                    DataSetTaskTicket.tblSummarizedTimeRow rowST = ds.tblSummarizedTime.NewtblSummarizedTimeRow();
                    rowST["dtmDate"] = Convert.ToDateTime(dr["dtmStartDate"]);
                    rowST["dblHours"] = db.RoundNearestHalf(Math.Round((Convert.ToDouble(dr["Hours"])) / 60, 2, MidpointRounding.AwayFromZero));
                    rowST["dblHoursOT"] = db.RoundNearestHalf(Math.Round(Convert.ToDouble(dr["HoursOT"]), 2, MidpointRounding.AwayFromZero));
                    rowST["sType"] = "Labor";
                    ds.tblSummarizedTime.Rows.Add(rowST);
                }
                dr.Close();
            }
            catch (Exception excep)
            {
                Program.WriteError(string.Format("TaskTicketXML.getSummarizedTechTimesRounded{0}\r\n", excep.Message));
            }
        }
    }
}
