/*
 * Defines a typed System.Data.DataSet that holds service task records and per-technician travel
 * time entries in memory, with a table class and a row class for each. A new table creates its
 * columns in InitClass. A table rebuilt from serialized data instead rebinds its cached column
 * fields by name in InitVars, so the two methods must name the same columns. The base DataTable
 * creates rows through NewRowFromBuilder, so each row is the typed class, and the typed accessors
 * read columns through fields the row caches from its table. GetTypedTableSchema gives
 * XmlSerializer the schema type and adds the data set's schema to the caller's schema set unless a
 * matching copy is found there.
 */
namespace ZenriLia {


    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    [global::System.Serializable()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedDataSetSchema")]
    [global::System.Xml.Serialization.XmlRootAttribute("DataSetServiceTechDetails")]
    [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.DataSet")]
    public partial class DataSetServiceTechDetails : global::System.Data.DataSet {
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedTableSchema")]
        public partial class tblServiceTaskDataTable : global::System.Data.TypedTableBase<tblServiceTaskRow> {

            /// <summary>
            /// Builds the service task table's columns: each DataColumn is created and added to
            /// Columns in turn, then the key and column limits are set. The order of the Add calls
            /// fixes each column's ordinal, so code that reads or loads rows by position depends on
            /// it, and inserting a column shifts every later ordinal. Every column uses
            /// MappingType.Element, so XML output writes each value as a child element of the row
            /// rather than as an attribute.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            private void InitClass() {
                // lngServiceTaskID is the key column; its auto-increment, null and uniqueness
                // settings are applied after all columns exist, further down in this method.
                this.columnlngServiceTaskID = new global::System.Data.DataColumn("lngServiceTaskID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnlngServiceTaskID);
                this.columnstrServiceTaskNumber = new global::System.Data.DataColumn("strServiceTaskNumber", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnstrServiceTaskNumber);
                this.columnlngServiceRequestID = new global::System.Data.DataColumn("lngServiceRequestID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnlngServiceRequestID);
                this.columnlngSEID = new global::System.Data.DataColumn("lngSEID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnlngSEID);
                this.columnlngSECID = new global::System.Data.DataColumn("lngSECID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnlngSECID);
                this.columnlngServiceTaskTypeID = new global::System.Data.DataColumn("lngServiceTaskTypeID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnlngServiceTaskTypeID);
                this.columnlngPriorityID = new global::System.Data.DataColumn("lngPriorityID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnlngPriorityID);
                this.columndtmServiceTaskCreatedDate = new global::System.Data.DataColumn("dtmServiceTaskCreatedDate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndtmServiceTaskCreatedDate);
                // The dtm... columns hold DateTime values, but each paired ...Time column here is
                // typed string despite its dbl prefix, so code that reads it gets text, not a
                // double.
                this.columndblServiceTaskCreatedTime = new global::System.Data.DataColumn("dblServiceTaskCreatedTime", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndblServiceTaskCreatedTime);
                this.columndtmServiceTaskStartDate = new global::System.Data.DataColumn("dtmServiceTaskStartDate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndtmServiceTaskStartDate);
                this.columndblServiceTaskStartTime = new global::System.Data.DataColumn("dblServiceTaskStartTime", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndblServiceTaskStartTime);
                this.columndtmServiceTaskEndDate = new global::System.Data.DataColumn("dtmServiceTaskEndDate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndtmServiceTaskEndDate);
                this.columndblServiceTaskEndTime = new global::System.Data.DataColumn("dblServiceTaskEndTime", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndblServiceTaskEndTime);
                this.columndtmServiceTaskScheduledDate = new global::System.Data.DataColumn("dtmServiceTaskScheduledDate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndtmServiceTaskScheduledDate);
                this.columndblServiceTaskScheduledTime = new global::System.Data.DataColumn("dblServiceTaskScheduledTime", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndblServiceTaskScheduledTime);
                this.columnmemDescription = new global::System.Data.DataColumn("memDescription", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnmemDescription);
                // dblServiceTaskETTR is a double, while money columns such as dblLabourSurcharge
                // and dblBilledLabour are decimal; C# arithmetic that mixes the two needs an
                // explicit conversion.
                this.columndblServiceTaskETTR = new global::System.Data.DataColumn("dblServiceTaskETTR", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndblServiceTaskETTR);
                // The ysn... flag columns are bool with no default value set, so on a new row they
                // hold DBNull until assigned rather than false.
                this.columnysnOpen = new global::System.Data.DataColumn("ysnOpen", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnysnOpen);
                this.columnysnRescheduled = new global::System.Data.DataColumn("ysnRescheduled", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnysnRescheduled);
                this.columnlngRescheduleTypeID = new global::System.Data.DataColumn("lngRescheduleTypeID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnlngRescheduleTypeID);
                this.columnmemRescheduleNotes = new global::System.Data.DataColumn("memRescheduleNotes", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnmemRescheduleNotes);
                this.columnlngRescheduledTaskID = new global::System.Data.DataColumn("lngRescheduledTaskID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnlngRescheduledTaskID);
                this.columnysnBilled = new global::System.Data.DataColumn("ysnBilled", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnysnBilled);
                this.columnysnCallBack = new global::System.Data.DataColumn("ysnCallBack", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnysnCallBack);
                this.columnlngCallBackTaskID = new global::System.Data.DataColumn("lngCallBackTaskID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnlngCallBackTaskID);
                this.columnysnProblemAlert = new global::System.Data.DataColumn("ysnProblemAlert", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnysnProblemAlert);
                this.columnysnInHouse = new global::System.Data.DataColumn("ysnInHouse", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnysnInHouse);
                // intTaxGroupTypeID, like intLabourIncludedFlag and intTravelIncludedFlag below,
                // is typed short (Int16), so it can only hold values from -32768 to 32767.
                this.columnintTaxGroupTypeID = new global::System.Data.DataColumn("intTaxGroupTypeID", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnintTaxGroupTypeID);
                this.columnstrLabourRateID = new global::System.Data.DataColumn("strLabourRateID", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnstrLabourRateID);
                this.columnstrTravelRateID = new global::System.Data.DataColumn("strTravelRateID", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnstrTravelRateID);
                this.columndblLabourSurcharge = new global::System.Data.DataColumn("dblLabourSurcharge", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndblLabourSurcharge);
                this.columndblTravelSurcharge = new global::System.Data.DataColumn("dblTravelSurcharge", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndblTravelSurcharge);
                this.columnmemInvoiceComments = new global::System.Data.DataColumn("memInvoiceComments", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnmemInvoiceComments);
                this.columnysnPMDue = new global::System.Data.DataColumn("ysnPMDue", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnysnPMDue);
                this.columnysnPMPerformed = new global::System.Data.DataColumn("ysnPMPerformed", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnysnPMPerformed);
                this.columnysnFlagTask = new global::System.Data.DataColumn("ysnFlagTask", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnysnFlagTask);
                this.columnmemFlagTaskComments = new global::System.Data.DataColumn("memFlagTaskComments", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnmemFlagTaskComments);
                this.columnstrInvoiceNumber = new global::System.Data.DataColumn("strInvoiceNumber", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnstrInvoiceNumber);
                this.columndtmInvoiceDate = new global::System.Data.DataColumn("dtmInvoiceDate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndtmInvoiceDate);
                this.columnmemWorkPerformed = new global::System.Data.DataColumn("memWorkPerformed", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnmemWorkPerformed);
                this.columnlngResolutionCodeID = new global::System.Data.DataColumn("lngResolutionCodeID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnlngResolutionCodeID);
                this.columnmemNextTaskComments = new global::System.Data.DataColumn("memNextTaskComments", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnmemNextTaskComments);
                this.columnmemLastTaskComments = new global::System.Data.DataColumn("memLastTaskComments", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnmemLastTaskComments);
                this.columndblBilledLabour = new global::System.Data.DataColumn("dblBilledLabour", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndblBilledLabour);
                this.columndblBilledTravel = new global::System.Data.DataColumn("dblBilledTravel", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndblBilledTravel);
                this.columndblBilledParts = new global::System.Data.DataColumn("dblBilledParts", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndblBilledParts);
                this.columndblPartsCost = new global::System.Data.DataColumn("dblPartsCost", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndblPartsCost);
                this.columnintLabourIncludedFlag = new global::System.Data.DataColumn("intLabourIncludedFlag", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnintLabourIncludedFlag);
                this.columnintTravelIncludedFlag = new global::System.Data.DataColumn("intTravelIncludedFlag", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnintTravelIncludedFlag);
                this.columnstrCustomerPONumber = new global::System.Data.DataColumn("strCustomerPONumber", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnstrCustomerPONumber);
                this.columndblExpenseAmount = new global::System.Data.DataColumn("dblExpenseAmount", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndblExpenseAmount);
                this.columndblExpenseCost = new global::System.Data.DataColumn("dblExpenseCost", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndblExpenseCost);
                this.columnlngKitID = new global::System.Data.DataColumn("lngKitID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnlngKitID);
                this.columnlngReferenceID = new global::System.Data.DataColumn("lngReferenceID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnlngReferenceID);
                this.columnmemReference = new global::System.Data.DataColumn("memReference", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnmemReference);
                this.columnsCreatedUser = new global::System.Data.DataColumn("sCreatedUser", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnsCreatedUser);
                this.columnysnEstimate = new global::System.Data.DataColumn("ysnEstimate", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnysnEstimate);
                this.columnlngPaymentTypeID = new global::System.Data.DataColumn("lngPaymentTypeID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnlngPaymentTypeID);
                this.columnsPaymentReference = new global::System.Data.DataColumn("sPaymentReference", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnsPaymentReference);
                // The discount columns and dblExchangeRate are double, unlike the decimal billing
                // and cost amounts above. The discount descriptions are kept in separate string
                // columns.
                this.columndblDiscountParts = new global::System.Data.DataColumn("dblDiscountParts", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndblDiscountParts);
                this.columndblDiscountLabour = new global::System.Data.DataColumn("dblDiscountLabour", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndblDiscountLabour);
                this.columnsDiscountPartsDesc = new global::System.Data.DataColumn("sDiscountPartsDesc", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnsDiscountPartsDesc);
                this.columnsDiscountLabourDesc = new global::System.Data.DataColumn("sDiscountLabourDesc", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnsDiscountLabourDesc);
                this.columndblExchangeRate = new global::System.Data.DataColumn("dblExchangeRate", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndblExchangeRate);
                this.columnlngCurrencyID = new global::System.Data.DataColumn("lngCurrencyID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnlngCurrencyID);
                // lngServiceStatusID is typed string, not int, despite its prefix, so comparisons
                // against it must use text. The ServiceStatus column added later is also a string.
                this.columnlngServiceStatusID = new global::System.Data.DataColumn("lngServiceStatusID", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnlngServiceStatusID);
                this.columndblPendingMins = new global::System.Data.DataColumn("dblPendingMins", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndblPendingMins);
                this.columnstrTaskType = new global::System.Data.DataColumn("strTaskType", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnstrTaskType);
                this.columnstrPriorityDescription = new global::System.Data.DataColumn("strPriorityDescription", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnstrPriorityDescription);
                this.columndblPriorityHrs = new global::System.Data.DataColumn("dblPriorityHrs", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndblPriorityHrs);
                this.columndblTaskLaborHrs = new global::System.Data.DataColumn("dblTaskLaborHrs", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndblTaskLaborHrs);
                this.columndblTaskTravelHrs = new global::System.Data.DataColumn("dblTaskTravelHrs", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndblTaskTravelHrs);
                this.columnlngMeterReading = new global::System.Data.DataColumn("lngMeterReading", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnlngMeterReading);
                this.columndtmMeterReadingDate = new global::System.Data.DataColumn("dtmMeterReadingDate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndtmMeterReadingDate);
                this.columnsRescheduleReason = new global::System.Data.DataColumn("sRescheduleReason", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnsRescheduleReason);
                this.columnServiceStatus = new global::System.Data.DataColumn("ServiceStatus", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnServiceStatus);
                this.columnsResolutionCode = new global::System.Data.DataColumn("sResolutionCode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnsResolutionCode);
                this.columnsResolutionDesc = new global::System.Data.DataColumn("sResolutionDesc", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnsResolutionDesc);
                // dblResponseTime, dblDiffCreatedComp, dblDiffStartComp and dblDownTime are all
                // double. Of these, only dblDownTime is given a default value at the end of this
                // method.
                this.columndblResponseTime = new global::System.Data.DataColumn("dblResponseTime", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndblResponseTime);
                // MainProviderID, and CustomerID further down, are stored as strings, unlike the
                // int lng... identifier columns.
                this.columnMainProviderID = new global::System.Data.DataColumn("MainProviderID", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMainProviderID);
                this.columnMainProviderName = new global::System.Data.DataColumn("MainProviderName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMainProviderName);
                this.columnstrPreviousTech = new global::System.Data.DataColumn("strPreviousTech", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnstrPreviousTech);
                this.columniNumWorkDays = new global::System.Data.DataColumn("iNumWorkDays", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columniNumWorkDays);
                this.columndtmSLA = new global::System.Data.DataColumn("dtmSLA", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndtmSLA);
                this.columnsSLAToEnd = new global::System.Data.DataColumn("sSLAToEnd", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnsSLAToEnd);
                this.columndblDiffCreatedComp = new global::System.Data.DataColumn("dblDiffCreatedComp", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndblDiffCreatedComp);
                this.columndblDiffStartComp = new global::System.Data.DataColumn("dblDiffStartComp", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndblDiffStartComp);
                this.columndblDownTime = new global::System.Data.DataColumn("dblDownTime", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndblDownTime);
                this.columnCustomerID = new global::System.Data.DataColumn("CustomerID", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCustomerID);
                this.columnsRevisit = new global::System.Data.DataColumn("sRevisit", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnsRevisit);
                this.columnsText1 = new global::System.Data.DataColumn("sText1", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnsText1);
                this.columnsText2 = new global::System.Data.DataColumn("sText2", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnsText2);
                this.columnsText3 = new global::System.Data.DataColumn("sText3", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnsText3);
                // Registers a unique constraint on lngServiceTaskID. The final true argument makes
                // it the table's primary key, so rows can be looked up by that key, and adding a
                // second row with the same ID is rejected.
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnlngServiceTaskID}, true));
                // Auto-increment with seed -1 and step -1 numbers new rows -1, -2, -3 and so on,
                // so a row has a key as soon as it is made. Because these values run below zero,
                // they stay apart from any positive IDs carried by rows loaded into the table.
                this.columnlngServiceTaskID.AutoIncrement = true;
                this.columnlngServiceTaskID.AutoIncrementSeed = -1;
                this.columnlngServiceTaskID.AutoIncrementStep = -1;
                // AllowDBNull false and Unique true repeat the primary-key rule at column level: a
                // null or duplicate lngServiceTaskID throws when the row is added or the value
                // assigned while constraints are enforced.
                this.columnlngServiceTaskID.AllowDBNull = false;
                this.columnlngServiceTaskID.Unique = true;
                // Each mem... text column is capped at a MaxLength of 536870910 characters, and
                // assigning a longer string is rejected. The other string columns keep the default
                // of -1, which sets no limit.
                this.columnmemDescription.MaxLength = 536870910;
                this.columnmemRescheduleNotes.MaxLength = 536870910;
                this.columnmemInvoiceComments.MaxLength = 536870910;
                this.columnmemFlagTaskComments.MaxLength = 536870910;
                this.columnmemWorkPerformed.MaxLength = 536870910;
                this.columnmemNextTaskComments.MaxLength = 536870910;
                this.columnmemLastTaskComments.MaxLength = 536870910;
                this.columnmemReference.MaxLength = 536870910;
                // dblDownTime starts at 0 on each new row instead of DBNull, so it can be read or
                // summed without a null check until something overwrites it.
                this.columndblDownTime.DefaultValue = ((double)(0));
                // sRevisit likewise starts as an empty string instead of DBNull on each new row.
                this.columnsRevisit.DefaultValue = "";
            }
            
            /// <summary>
            /// Returns a detached typed row carrying the table's defaults. Its auto-increment key
            /// is already drawn at this point, so discarding the row still uses up that key value.
            /// The row joins the table only when it is added to Rows.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public tblServiceTaskRow NewtblServiceTaskRow() {
                // The cast cannot fail because NewRow builds the row through NewRowFromBuilder
                // below.
                return ((tblServiceTaskRow)(this.NewRow()));
            }
            
            /// <summary>
            /// The base DataTable calls this whenever it needs a new row object, so rows in this
            /// table are tblServiceTaskRow instances.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new tblServiceTaskRow(builder);
            }
            
            /// <summary>
            /// Reports the row class to the base DataTable; it must name the same class that
            /// NewRowFromBuilder constructs.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(tblServiceTaskRow);
            }
            
            /// <summary>
            /// The base DataTable raises its own RowChanged event first, then the change is
            /// forwarded to the typed tblServiceTaskRowChanged event with the row already cast.
            /// Handlers of both kinds see each change in that order.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                // The null test skips the typed event when nothing has subscribed. e.Action
                // carries the kind of change, such as Add, Change or Commit.
                if ((this.tblServiceTaskRowChanged != null)) {
                    this.tblServiceTaskRowChanged(this, new tblServiceTaskRowChangeEvent(((tblServiceTaskRow)(e.Row)), e.Action));
                }
            }
            
            /// <summary>
            /// The before-change notification follows the same pattern: base RowChanging handlers
            /// run first, then tblServiceTaskRowChanging. An exception thrown by a handler
            /// propagates to the code that changed the row.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.tblServiceTaskRowChanging != null)) {
                    this.tblServiceTaskRowChanging(this, new tblServiceTaskRowChangeEvent(((tblServiceTaskRow)(e.Row)), e.Action));
                }
            }
            
            /// <summary>
            /// Raised after a row is deleted. The current column values of a deleted row cannot be
            /// read through the typed properties, so handlers should not rely on them.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.tblServiceTaskRowDeleted != null)) {
                    this.tblServiceTaskRowDeleted(this, new tblServiceTaskRowChangeEvent(((tblServiceTaskRow)(e.Row)), e.Action));
                }
            }
            
            /// <summary>
            /// Raised before a row is deleted, base handlers first and then
            /// tblServiceTaskRowDeleting, while the row's values can still be read.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.tblServiceTaskRowDeleting != null)) {
                    this.tblServiceTaskRowDeleting(this, new tblServiceTaskRowChangeEvent(((tblServiceTaskRow)(e.Row)), e.Action));
                }
            }
            
            /// <summary>
            /// Rows.Remove deletes the row and accepts that change at once, so the row leaves the
            /// table with no Deleted state left behind. A later pass over the table's pending
            /// changes will not see it as a deletion, whereas calling Delete on the row keeps the
            /// deletion pending.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void RemovetblServiceTaskRow(tblServiceTaskRow row) {
                this.Rows.Remove(row);
            }
            
            /// <summary>
            /// Supplies this table's XML schema type when XmlSerializer asks for it through the
            /// XmlSchemaProvider attribute. The returned complex type allows any XSD elements
            /// followed by a diffgram element, and its two fixed attributes record the data set
            /// namespace and the table class name. As a side effect it adds the whole data set
            /// schema to xs, unless the comparison below finds it already registered.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                // A new data set instance is built only to read its Namespace and its serializable
                // schema; it is neither stored nor returned.
                DataSetServiceTechDetails ds = new DataSetServiceTechDetails();
                // any1 allows zero or more elements from the XML Schema namespace with lax
                // validation. Setting MaxOccurs to decimal.MaxValue is how XmlSchemaAny expresses
                // an unbounded count.
                global::System.Xml.Schema.XmlSchemaAny any1 = new global::System.Xml.Schema.XmlSchemaAny();
                any1.Namespace = "http://www.w3.org/2001/XMLSchema";
                any1.MinOccurs = new decimal(0);
                any1.MaxOccurs = decimal.MaxValue;
                any1.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any1);
                // any2 requires at least one element from the diffgram namespace. MaxOccurs keeps
                // its default of 1, so exactly one is expected.
                global::System.Xml.Schema.XmlSchemaAny any2 = new global::System.Xml.Schema.XmlSchemaAny();
                any2.Namespace = "urn:schemas-microsoft-com:xml-diffgram-v1";
                any2.MinOccurs = new decimal(1);
                any2.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any2);
                global::System.Xml.Schema.XmlSchemaAttribute attribute1 = new global::System.Xml.Schema.XmlSchemaAttribute();
                attribute1.Name = "namespace";
                attribute1.FixedValue = ds.Namespace;
                type.Attributes.Add(attribute1);
                global::System.Xml.Schema.XmlSchemaAttribute attribute2 = new global::System.Xml.Schema.XmlSchemaAttribute();
                attribute2.Name = "tableTypeName";
                attribute2.FixedValue = "tblServiceTaskDataTable";
                type.Attributes.Add(attribute2);
                type.Particle = sequence;
                // dsSchema describes the whole data set with all of its tables, not just this one,
                // so each table's provider method registers the same schema.
                global::System.Xml.Schema.XmlSchema dsSchema = ds.GetSchemaSerializable();
                // A duplicate search is needed only when xs already holds schemas under the same
                // target namespace; otherwise the schema is added directly below.
                if (xs.Contains(dsSchema.TargetNamespace)) {
                    // s1 holds this data set schema in serialized form, and s2 is reused for each
                    // candidate schema in xs. The finally block closes both, whether the search
                    // returns early or throws.
                    global::System.IO.MemoryStream s1 = new global::System.IO.MemoryStream();
                    global::System.IO.MemoryStream s2 = new global::System.IO.MemoryStream();
                    try {
                        global::System.Xml.Schema.XmlSchema schema = null;
                        dsSchema.Write(s1);
                        for (global::System.Collections.IEnumerator schemas = xs.Schemas(dsSchema.TargetNamespace).GetEnumerator(); schemas.MoveNext(); ) {
                            schema = ((global::System.Xml.Schema.XmlSchema)(schemas.Current));
                            // SetLength(0) empties s2 before the next candidate is written, so
                            // bytes left from a longer earlier schema cannot trail after a shorter
                            // one.
                            s2.SetLength(0);
                            schema.Write(s2);
                            // Lengths are compared first as a cheap filter. A candidate whose
                            // serialized size differs, for example 1200 bytes against 1180, is
                            // skipped without reading any bytes.
                            if ((s1.Length == s2.Length)) {
                                s1.Position = 0;
                                s2.Position = 0;
                                // Both streams are rewound and read one byte at a time in step.
                                // The loop has an empty body; all the work is in the condition,
                                // which stops at the end of s1 or at the first pair of bytes that
                                // differ.
                                for (; ((s1.Position != s1.Length) 
                                            && (s1.ReadByte() == s2.ReadByte())); ) {
                                    ;
                                }
                                // When the loop has consumed s1 to its end, the candidate is taken
                                // as the same schema, and the table type is returned without
                                // adding dsSchema a second time.
                                if ((s1.Position == s1.Length)) {
                                    return type;
                                }
                            }
                        }
                    }
                    finally {
                        if ((s1 != null)) {
                            s1.Close();
                        }
                        if ((s2 != null)) {
                            s2.Close();
                        }
                    }
                }
                // Reached when no candidate matched or when xs had nothing under this namespace:
                // the data set schema is registered, and then the table type is returned.
                xs.Add(dsSchema);
                return type;
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedTableSchema")]
        public partial class tblServiceTaskTravelDataTable : global::System.Data.TypedTableBase<tblServiceTaskTravelRow> {

            /// <summary>
            /// Cached column references. InitClass fills them for a new table and InitVars after
            /// deserialization. The public ...Column properties and the row accessors read them
            /// instead of looking columns up by name on each access.
            /// </summary>
            private global::System.Data.DataColumn columnlngKeyID;

            private global::System.Data.DataColumn columnlngServiceTaskTechID;

            private global::System.Data.DataColumn columndtmStartDate;

            private global::System.Data.DataColumn columndblStartTime;

            private global::System.Data.DataColumn columndtmEndDate;

            private global::System.Data.DataColumn columndblEndTime;

            private global::System.Data.DataColumn columndblOverTimeHours;

            private global::System.Data.DataColumn columndblTravelHours;

            private global::System.Data.DataColumn columnsStartTime;

            private global::System.Data.DataColumn columnsEndTime;

            private global::System.Data.DataColumn columnstrProviderID;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public tblServiceTaskTravelDataTable() {
                this.TableName = "tblServiceTaskTravel";
                // BeginInit and EndInit bracket InitClass, so the table treats the whole column
                // setup as one initialization step.
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            /// <summary>
            /// Makes a typed table that copies settings from an existing table. That table must
            /// belong to a DataSet, because table.DataSet is dereferenced and a null data set makes
            /// this throw NullReferenceException. This constructor copies settings only; it adds no
            /// columns.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal tblServiceTaskTravelDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                // CaseSensitive, Locale and Namespace are copied only when the source table
                // overrides its data set's value. When they match, this table is left to take them
                // from the data set it joins.
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                // Locales are compared by their ToString names, so two CultureInfo instances for
                // the same culture, for example en-US, count as equal and nothing is copied.
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                // Prefix and MinimumCapacity are copied in every case, without comparing them to
                // the data set.
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            /// <summary>
            /// Deserialization constructor: the base class restores columns and rows from info, and
            /// InitVars then points the cached fields at those restored columns by name.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected tblServiceTaskTravelDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }

            /// <summary>
            /// Returns the cached column object for code that needs the DataColumn itself. After
            /// deserialization it is null if the restored table had no column named lngKeyID, and
            /// the other ...Column properties behave the same way for their own names.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public global::System.Data.DataColumn lngKeyIDColumn {
                get {
                    return this.columnlngKeyID;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public global::System.Data.DataColumn lngServiceTaskTechIDColumn {
                get {
                    return this.columnlngServiceTaskTechID;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public global::System.Data.DataColumn dtmStartDateColumn {
                get {
                    return this.columndtmStartDate;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public global::System.Data.DataColumn dblStartTimeColumn {
                get {
                    return this.columndblStartTime;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public global::System.Data.DataColumn dtmEndDateColumn {
                get {
                    return this.columndtmEndDate;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public global::System.Data.DataColumn dblEndTimeColumn {
                get {
                    return this.columndblEndTime;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public global::System.Data.DataColumn dblOverTimeHoursColumn {
                get {
                    return this.columndblOverTimeHours;
                }
            }

            /// <summary>
            /// Adds a row made by NewtblServiceTaskTravelRow to the table. Rows.Add throws if the
            /// row already belongs to this table or to another one.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void AddtblServiceTaskTravelRow(tblServiceTaskTravelRow row) {
                this.Rows.Add(row);
            }

            /// <summary>
            /// Returns a detached typed row, which becomes part of the table only once it is passed
            /// to AddtblServiceTaskTravelRow. Every column starts as DBNull, because InitClass sets
            /// no default values.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public tblServiceTaskTravelRow NewtblServiceTaskTravelRow() {
                return ((tblServiceTaskTravelRow)(this.NewRow()));
            }

            /// <summary>
            /// The base DataTable calls this to construct each row. That is why both the cast in
            /// NewtblServiceTaskTravelRow and the row constructor's cast of Table hold.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new tblServiceTaskTravelRow(builder);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(tblServiceTaskTravelRow);
            }

            /// <summary>
            /// Rebinds every cached column field by looking the column up by name in Columns. A
            /// missing name yields null, and any property or row accessor that uses that field then
            /// fails. These names must stay identical to the ones created in InitClass.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal void InitVars() {
                this.columnlngKeyID = base.Columns["lngKeyID"];
                this.columnlngServiceTaskTechID = base.Columns["lngServiceTaskTechID"];
                this.columndtmStartDate = base.Columns["dtmStartDate"];
                this.columndblStartTime = base.Columns["dblStartTime"];
                this.columndtmEndDate = base.Columns["dtmEndDate"];
                this.columndblEndTime = base.Columns["dblEndTime"];
                this.columndblOverTimeHours = base.Columns["dblOverTimeHours"];
                this.columndblTravelHours = base.Columns["dblTravelHours"];
                this.columnsStartTime = base.Columns["sStartTime"];
                this.columnsEndTime = base.Columns["sEndTime"];
                this.columnstrProviderID = base.Columns["strProviderID"];
            }

            /// <summary>
            /// Creates the travel table's eleven columns in order and adds each to Columns. Unlike
            /// the service task table, no key, uniqueness, null or default rule is declared here,
            /// so nothing in this method stops duplicate or null lngKeyID values.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            private void InitClass() {
                // Rows are copied by position from the SELECT in ServiceCommon.addTechTravelTime, so the
                // columns up to dblOverTimeHours keep the query's order.
                this.columnlngKeyID = new global::System.Data.DataColumn("lngKeyID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnlngKeyID);
                this.columnlngServiceTaskTechID = new global::System.Data.DataColumn("lngServiceTaskTechID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnlngServiceTaskTechID);
                this.columndtmStartDate = new global::System.Data.DataColumn("dtmStartDate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndtmStartDate);
                // dblStartTime and dblEndTime here are real doubles, unlike the string-typed
                // ...Time columns of the service task table. Separate string columns sStartTime
                // and sEndTime follow later.
                this.columndblStartTime = new global::System.Data.DataColumn("dblStartTime", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndblStartTime);
                this.columndtmEndDate = new global::System.Data.DataColumn("dtmEndDate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndtmEndDate);
                this.columndblEndTime = new global::System.Data.DataColumn("dblEndTime", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndblEndTime);
                this.columndblOverTimeHours = new global::System.Data.DataColumn("dblOverTimeHours", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndblOverTimeHours);
                // dblTravelHours, sStartTime, sEndTime and strProviderID are added after
                // dblOverTimeHours (ordinal 6), so they take ordinals 7 to 10.
                this.columndblTravelHours = new global::System.Data.DataColumn("dblTravelHours", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndblTravelHours);
                this.columnsStartTime = new global::System.Data.DataColumn("sStartTime", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnsStartTime);
                this.columnsEndTime = new global::System.Data.DataColumn("sEndTime", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnsEndTime);
                this.columnstrProviderID = new global::System.Data.DataColumn("strProviderID", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnstrProviderID);
            }

            /// <summary>
            /// The same schema provider as the service task table's, differing only in the
            /// tableTypeName value. Both add the one data set schema to xs, so whichever runs
            /// second finds the first one's copy through the byte comparison and does not add it
            /// again.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                DataSetServiceTechDetails ds = new DataSetServiceTechDetails();
                global::System.Xml.Schema.XmlSchemaAny any1 = new global::System.Xml.Schema.XmlSchemaAny();
                any1.Namespace = "http://www.w3.org/2001/XMLSchema";
                any1.MinOccurs = new decimal(0);
                any1.MaxOccurs = decimal.MaxValue;
                any1.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any1);
                global::System.Xml.Schema.XmlSchemaAny any2 = new global::System.Xml.Schema.XmlSchemaAny();
                any2.Namespace = "urn:schemas-microsoft-com:xml-diffgram-v1";
                any2.MinOccurs = new decimal(1);
                any2.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any2);
                global::System.Xml.Schema.XmlSchemaAttribute attribute1 = new global::System.Xml.Schema.XmlSchemaAttribute();
                attribute1.Name = "namespace";
                attribute1.FixedValue = ds.Namespace;
                type.Attributes.Add(attribute1);
                global::System.Xml.Schema.XmlSchemaAttribute attribute2 = new global::System.Xml.Schema.XmlSchemaAttribute();
                attribute2.Name = "tableTypeName";
                attribute2.FixedValue = "tblServiceTaskTravelDataTable";
                type.Attributes.Add(attribute2);
                type.Particle = sequence;
                global::System.Xml.Schema.XmlSchema dsSchema = ds.GetSchemaSerializable();
                if (xs.Contains(dsSchema.TargetNamespace)) {
                    global::System.IO.MemoryStream s1 = new global::System.IO.MemoryStream();
                    global::System.IO.MemoryStream s2 = new global::System.IO.MemoryStream();
                    try {
                        global::System.Xml.Schema.XmlSchema schema = null;
                        dsSchema.Write(s1);
                        for (global::System.Collections.IEnumerator schemas = xs.Schemas(dsSchema.TargetNamespace).GetEnumerator(); schemas.MoveNext(); ) {
                            schema = ((global::System.Xml.Schema.XmlSchema)(schemas.Current));
                            s2.SetLength(0);
                            schema.Write(s2);
                            if ((s1.Length == s2.Length)) {
                                s1.Position = 0;
                                s2.Position = 0;
                                for (; ((s1.Position != s1.Length) 
                                            && (s1.ReadByte() == s2.ReadByte())); ) {
                                    ;
                                }
                                if ((s1.Position == s1.Length)) {
                                    return type;
                                }
                            }
                        }
                    }
                    finally {
                        if ((s1 != null)) {
                            s1.Close();
                        }
                        if ((s2 != null)) {
                            s2.Close();
                        }
                    }
                }
                xs.Add(dsSchema);
                return type;
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class tblServiceTaskTravelRow : global::System.Data.DataRow {

            /// <summary>
            /// The owning table, cast once at construction, so each property can reach the typed
            /// column fields without a cast on every access.
            /// </summary>
            private tblServiceTaskTravelDataTable tabletblServiceTaskTravel;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal tblServiceTaskTravelRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                // The DataRowBuilder has already set this.Table before this line runs. The cast
                // holds because rows of this class are created by the travel table's
                // NewRowFromBuilder.
                this.tabletblServiceTaskTravel = ((tblServiceTaskTravelDataTable)(this.Table));
            }

            /// <summary>
            /// Reads and writes lngServiceTaskTechID through the row's current version. The
            /// getter's cast fails on DBNull, which is what any row holds here until the column is
            /// set, since the column has no default.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public int lngServiceTaskTechID {
                get {
                    try {
                        return ((int)(this[this.tabletblServiceTaskTravel.lngServiceTaskTechIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        // The InvalidCastException from unboxing DBNull is rewrapped as
                        // StrongTypingException, with the original kept as the inner exception.
                        // Callers that may meet unset values must check for DBNull before reading.
                        throw new global::System.Data.StrongTypingException("The value for column \'lngServiceTaskTechID\' in table \'tblServiceTaskTravel\' is DBNull.", e);
                    }
                }
                set {
                    // Assignment goes through the DataRow indexer, which checks the value against
                    // the column type and raises the column and row change events.
                    this[this.tabletblServiceTaskTravel.lngServiceTaskTechIDColumn] = value;
                }
            }

            /// <summary>
            /// dtmStartDate follows the same pattern: the getter unboxes the stored DateTime and
            /// throws StrongTypingException when the cell holds DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public global::System.DateTime dtmStartDate {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tabletblServiceTaskTravel.dtmStartDateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'dtmStartDate\' in table \'tblServiceTaskTravel\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblServiceTaskTravel.dtmStartDateColumn] = value;
                }
            }

            /// <summary>
            /// dblStartTime returns the double stored in the column. Like the other getters, it
            /// throws StrongTypingException on DBNull rather than returning 0.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public double dblStartTime {
                get {
                    try {
                        return ((double)(this[this.tabletblServiceTaskTravel.dblStartTimeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'dblStartTime\' in table \'tblServiceTaskTravel\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblServiceTaskTravel.dblStartTimeColumn] = value;
                }
            }

            /// <summary>
            /// dtmEndDate and dblEndTime mirror the start pair. Nothing here compares them with the
            /// start values, so any end values are stored as given.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public global::System.DateTime dtmEndDate {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tabletblServiceTaskTravel.dtmEndDateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'dtmEndDate\' in table \'tblServiceTaskTravel\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblServiceTaskTravel.dtmEndDateColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public double dblEndTime {
                get {
                    try {
                        return ((double)(this[this.tabletblServiceTaskTravel.dblEndTimeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'dblEndTime\' in table \'tblServiceTaskTravel\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblServiceTaskTravel.dblEndTimeColumn] = value;
                }
            }
        }
    }
}

#pragma warning restore 1591
