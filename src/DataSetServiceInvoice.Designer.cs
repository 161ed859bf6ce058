#pragma warning disable 1591

namespace ZenriLia {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class DataSetServiceInvoice : global::System.Data.DataSet {
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class tblServiceTaskDataTable : global::System.Data.TypedTableBase<tblServiceTaskRow> {
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public global::System.Data.DataColumn sResolutionCodeColumn {
                get {
                    return this.columnsResolutionCode;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public global::System.Data.DataColumn sResolutionDescColumn {
                get {
                    return this.columnsResolutionDesc;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public tblServiceTaskRow this[int index] {
                get {
                    return ((tblServiceTaskRow)(this.Rows[index]));
                }
            }
            
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public event tblServiceTaskRowChangeEventHandler tblServiceTaskRowChanging;
            
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public event tblServiceTaskRowChangeEventHandler tblServiceTaskRowChanged;
            
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public event tblServiceTaskRowChangeEventHandler tblServiceTaskRowDeleting;
            
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public event tblServiceTaskRowChangeEventHandler tblServiceTaskRowDeleted;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void AddtblServiceTaskRow(tblServiceTaskRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public tblServiceTaskRow AddtblServiceTaskRow(string strServiceTaskNumber, tblServiceRequestRow parenttblServiceRequestRowBytblServiceRequest_tblServiceTask, int lngSEID, int lngSECID, int lngServiceTaskTypeID, int lngPriorityID, System.DateTime dtmServiceTaskCreatedDate, string dblServiceTaskCreatedTime, System.DateTime dtmServiceTaskStartDate, string dblServiceTaskStartTime, System.DateTime dtmServiceTaskEndDate, string dblServiceTaskEndTime, System.DateTime dtmServiceTaskScheduledDate, string dblServiceTaskScheduledTime, string memDescription, double dblServiceTaskETTR, bool ysnOpen, bool ysnRescheduled, int lngRescheduleTypeID, string memRescheduleNotes, int lngRescheduledTaskID, bool ysnBilled, bool ysnCallBack, int lngCallBackTaskID, bool ysnProblemAlert, bool ysnInHouse, short intTaxGroupTypeID, string strLabourRateID, string strTravelRateID, decimal dblLabourSurcharge, decimal dblTravelSurcharge, string memInvoiceComments, bool ysnPMDue, bool ysnPMPerformed, bool ysnFlagTask, string memFlagTaskComments, tblInvoiceRow parenttblInvoiceRowBytblInvoice_tblServiceTask, System.DateTime dtmInvoiceDate, string memWorkPerformed, int lngResolutionCodeID, string memNextTaskComments, string memLastTaskComments, decimal dblBilledLabour, decimal dblBilledTravel, decimal dblBilledParts, decimal dblPartsCost, short intLabourIncludedFlag, short intTravelIncludedFlag, string strCustomerPONumber, decimal dblExpenseAmount, decimal dblExpenseCost, int lngKitID, int lngReferenceID, string memReference, string sCreatedUser, bool ysnEstimate, int lngPaymentTypeID, string sPaymentReference, double dblDiscountParts, double dblDiscountLabour, string sDiscountPartsDesc, string sDiscountLabourDesc, double dblExchangeRate, int lngCurrencyID, string lngServiceStatusID, double dblPendingMins, string strTaskType, string strPriorityDescription, double dblPriorityHrs, double dblTaskLaborHrs, double dblTaskTravelHrs, string sRescheduleReason, string ServiceStatus, string sResolutionCode, string sResolutionDesc) {
                tblServiceTaskRow rowtblServiceTaskRow = ((tblServiceTaskRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        null,
                        strServiceTaskNumber,
                        null,
                        lngSEID,
                        lngSECID,
                        lngServiceTaskTypeID,
                        lngPriorityID,
                        dtmServiceTaskCreatedDate,
                        dblServiceTaskCreatedTime,
                        dtmServiceTaskStartDate,
                        dblServiceTaskStartTime,
                        dtmServiceTaskEndDate,
                        dblServiceTaskEndTime,
                        dtmServiceTaskScheduledDate,
                        dblServiceTaskScheduledTime,
                        memDescription,
                        dblServiceTaskETTR,
                        ysnOpen,
                        ysnRescheduled,
                        lngRescheduleTypeID,
                        memRescheduleNotes,
                        lngRescheduledTaskID,
                        ysnBilled,
                        ysnCallBack,
                        lngCallBackTaskID,
                        ysnProblemAlert,
                        ysnInHouse,
                        intTaxGroupTypeID,
                        strLabourRateID,
                        strTravelRateID,
                        dblLabourSurcharge,
                        dblTravelSurcharge,
                        memInvoiceComments,
                        ysnPMDue,
                        ysnPMPerformed,
                        ysnFlagTask,
                        memFlagTaskComments,
                        null,
                        dtmInvoiceDate,
                        memWorkPerformed,
                        lngResolutionCodeID,
                        memNextTaskComments,
                        memLastTaskComments,
                        dblBilledLabour,
                        dblBilledTravel,
                        dblBilledParts,
                        dblPartsCost,
                        intLabourIncludedFlag,
                        intTravelIncludedFlag,
                        strCustomerPONumber,
                        dblExpenseAmount,
                        dblExpenseCost,
                        lngKitID,
                        lngReferenceID,
                        memReference,
                        sCreatedUser,
                        ysnEstimate,
                        lngPaymentTypeID,
                        sPaymentReference,
                        dblDiscountParts,
                        dblDiscountLabour,
                        sDiscountPartsDesc,
                        sDiscountLabourDesc,
                        dblExchangeRate,
                        lngCurrencyID,
                        lngServiceStatusID,
                        dblPendingMins,
                        strTaskType,
                        strPriorityDescription,
                        dblPriorityHrs,
                        dblTaskLaborHrs,
                        dblTaskTravelHrs,
                        sRescheduleReason,
                        ServiceStatus,
                        sResolutionCode,
                        sResolutionDesc};
                if ((parenttblServiceRequestRowBytblServiceRequest_tblServiceTask != null)) {
                    columnValuesArray[2] = parenttblServiceRequestRowBytblServiceRequest_tblServiceTask[0];
                }
                if ((parenttblInvoiceRowBytblInvoice_tblServiceTask != null)) {
                    columnValuesArray[37] = parenttblInvoiceRowBytblInvoice_tblServiceTask[0];
                }
                rowtblServiceTaskRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowtblServiceTaskRow);
                return rowtblServiceTaskRow;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public tblServiceTaskRow FindBylngServiceTaskID(int lngServiceTaskID) {
                return ((tblServiceTaskRow)(this.Rows.Find(new object[] {
                            lngServiceTaskID})));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public override global::System.Data.DataTable Clone() {
                tblServiceTaskDataTable cln = ((tblServiceTaskDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataTable CreateInstance() {
                return new tblServiceTaskDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal void InitVars() {
                this.columnlngServiceTaskID = base.Columns["lngServiceTaskID"];
                this.columnstrServiceTaskNumber = base.Columns["strServiceTaskNumber"];
                this.columnlngServiceRequestID = base.Columns["lngServiceRequestID"];
                this.columnlngSEID = base.Columns["lngSEID"];
                this.columnlngSECID = base.Columns["lngSECID"];
                this.columnlngServiceTaskTypeID = base.Columns["lngServiceTaskTypeID"];
                this.columnlngPriorityID = base.Columns["lngPriorityID"];
                this.columndtmServiceTaskCreatedDate = base.Columns["dtmServiceTaskCreatedDate"];
                this.columndblServiceTaskCreatedTime = base.Columns["dblServiceTaskCreatedTime"];
                this.columndtmServiceTaskStartDate = base.Columns["dtmServiceTaskStartDate"];
                this.columndblServiceTaskStartTime = base.Columns["dblServiceTaskStartTime"];
                this.columndtmServiceTaskEndDate = base.Columns["dtmServiceTaskEndDate"];
                this.columndblServiceTaskEndTime = base.Columns["dblServiceTaskEndTime"];
                this.columndtmServiceTaskScheduledDate = base.Columns["dtmServiceTaskScheduledDate"];
                this.columndblServiceTaskScheduledTime = base.Columns["dblServiceTaskScheduledTime"];
                this.columnmemDescription = base.Columns["memDescription"];
                this.columndblServiceTaskETTR = base.Columns["dblServiceTaskETTR"];
                this.columnysnOpen = base.Columns["ysnOpen"];
                this.columnysnRescheduled = base.Columns["ysnRescheduled"];
                this.columnlngRescheduleTypeID = base.Columns["lngRescheduleTypeID"];
                this.columnmemRescheduleNotes = base.Columns["memRescheduleNotes"];
                this.columnlngRescheduledTaskID = base.Columns["lngRescheduledTaskID"];
                this.columnysnBilled = base.Columns["ysnBilled"];
                this.columnysnCallBack = base.Columns["ysnCallBack"];
                this.columnlngCallBackTaskID = base.Columns["lngCallBackTaskID"];
                this.columnysnProblemAlert = base.Columns["ysnProblemAlert"];
                this.columnysnInHouse = base.Columns["ysnInHouse"];
                this.columnintTaxGroupTypeID = base.Columns["intTaxGroupTypeID"];
                this.columnstrLabourRateID = base.Columns["strLabourRateID"];
                this.columnstrTravelRateID = base.Columns["strTravelRateID"];
                this.columndblLabourSurcharge = base.Columns["dblLabourSurcharge"];
                this.columndblTravelSurcharge = base.Columns["dblTravelSurcharge"];
                this.columnmemInvoiceComments = base.Columns["memInvoiceComments"];
                this.columnysnPMDue = base.Columns["ysnPMDue"];
                this.columnysnPMPerformed = base.Columns["ysnPMPerformed"];
                this.columnysnFlagTask = base.Columns["ysnFlagTask"];
                this.columnmemFlagTaskComments = base.Columns["memFlagTaskComments"];
                this.columnstrInvoiceNumber = base.Columns["strInvoiceNumber"];
                this.columndtmInvoiceDate = base.Columns["dtmInvoiceDate"];
                this.columnmemWorkPerformed = base.Columns["memWorkPerformed"];
                this.columnlngResolutionCodeID = base.Columns["lngResolutionCodeID"];
                this.columnmemNextTaskComments = base.Columns["memNextTaskComments"];
                this.columnmemLastTaskComments = base.Columns["memLastTaskComments"];
                this.columndblBilledLabour = base.Columns["dblBilledLabour"];
                this.columndblBilledTravel = base.Columns["dblBilledTravel"];
                this.columndblBilledParts = base.Columns["dblBilledParts"];
                this.columndblPartsCost = base.Columns["dblPartsCost"];
                this.columnintLabourIncludedFlag = base.Columns["intLabourIncludedFlag"];
                this.columnintTravelIncludedFlag = base.Columns["intTravelIncludedFlag"];
                this.columnstrCustomerPONumber = base.Columns["strCustomerPONumber"];
                this.columndblExpenseAmount = base.Columns["dblExpenseAmount"];
                this.columndblExpenseCost = base.Columns["dblExpenseCost"];
                this.columnlngKitID = base.Columns["lngKitID"];
                this.columnlngReferenceID = base.Columns["lngReferenceID"];
                this.columnmemReference = base.Columns["memReference"];
                this.columnsCreatedUser = base.Columns["sCreatedUser"];
                this.columnysnEstimate = base.Columns["ysnEstimate"];
                this.columnlngPaymentTypeID = base.Columns["lngPaymentTypeID"];
                this.columnsPaymentReference = base.Columns["sPaymentReference"];
                this.columndblDiscountParts = base.Columns["dblDiscountParts"];
                this.columndblDiscountLabour = base.Columns["dblDiscountLabour"];
                this.columnsDiscountPartsDesc = base.Columns["sDiscountPartsDesc"];
                this.columnsDiscountLabourDesc = base.Columns["sDiscountLabourDesc"];
                this.columndblExchangeRate = base.Columns["dblExchangeRate"];
                this.columnlngCurrencyID = base.Columns["lngCurrencyID"];
                this.columnlngServiceStatusID = base.Columns["lngServiceStatusID"];
                this.columndblPendingMins = base.Columns["dblPendingMins"];
                this.columnstrTaskType = base.Columns["strTaskType"];
                this.columnstrPriorityDescription = base.Columns["strPriorityDescription"];
                this.columndblPriorityHrs = base.Columns["dblPriorityHrs"];
                this.columndblTaskLaborHrs = base.Columns["dblTaskLaborHrs"];
                this.columndblTaskTravelHrs = base.Columns["dblTaskTravelHrs"];
                this.columnsRescheduleReason = base.Columns["sRescheduleReason"];
                this.columnServiceStatus = base.Columns["ServiceStatus"];
                this.columnsResolutionCode = base.Columns["sResolutionCode"];
                this.columnsResolutionDesc = base.Columns["sResolutionDesc"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            private void InitClass() {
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
                this.columndblServiceTaskETTR = new global::System.Data.DataColumn("dblServiceTaskETTR", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndblServiceTaskETTR);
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
                this.columnsRescheduleReason = new global::System.Data.DataColumn("sRescheduleReason", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnsRescheduleReason);
                this.columnServiceStatus = new global::System.Data.DataColumn("ServiceStatus", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnServiceStatus);
                this.columnsResolutionCode = new global::System.Data.DataColumn("sResolutionCode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnsResolutionCode);
                this.columnsResolutionDesc = new global::System.Data.DataColumn("sResolutionDesc", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnsResolutionDesc);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnlngServiceTaskID}, true));
                this.columnlngServiceTaskID.AutoIncrement = true;
                this.columnlngServiceTaskID.AutoIncrementSeed = -1;
                this.columnlngServiceTaskID.AutoIncrementStep = -1;
                this.columnlngServiceTaskID.AllowDBNull = false;
                this.columnlngServiceTaskID.Unique = true;
                this.columnmemDescription.MaxLength = 536870910;
                this.columnmemRescheduleNotes.MaxLength = 536870910;
                this.columnmemInvoiceComments.MaxLength = 536870910;
                this.columnmemFlagTaskComments.MaxLength = 536870910;
                this.columnmemWorkPerformed.MaxLength = 536870910;
                this.columnmemNextTaskComments.MaxLength = 536870910;
                this.columnmemLastTaskComments.MaxLength = 536870910;
                this.columnmemReference.MaxLength = 536870910;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public tblServiceTaskRow NewtblServiceTaskRow() {
                return ((tblServiceTaskRow)(this.NewRow()));
            }
        }
    }
}

#pragma warning restore 1591
