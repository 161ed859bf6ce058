#pragma warning disable 1591

namespace ZenriLia {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class DataSetServiceTechDetails : global::System.Data.DataSet {
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class tblServiceTaskDataTable : global::System.Data.TypedTableBase<tblServiceTaskRow> {
            private global::System.Data.DataColumn columnlngServiceTaskID;
            private global::System.Data.DataColumn columnstrServiceTaskNumber;
            private global::System.Data.DataColumn columnlngServiceRequestID;
            private global::System.Data.DataColumn columnlngSEID;
            private global::System.Data.DataColumn columnlngSECID;
            private global::System.Data.DataColumn columnlngServiceTaskTypeID;
            private global::System.Data.DataColumn columnlngPriorityID;
            private global::System.Data.DataColumn columndtmServiceTaskCreatedDate;
            private global::System.Data.DataColumn columndblServiceTaskCreatedTime;
            private global::System.Data.DataColumn columndtmServiceTaskStartDate;
            private global::System.Data.DataColumn columndblServiceTaskStartTime;
            private global::System.Data.DataColumn columndtmServiceTaskEndDate;
            private global::System.Data.DataColumn columndblServiceTaskEndTime;
            private global::System.Data.DataColumn columndtmServiceTaskScheduledDate;
            private global::System.Data.DataColumn columndblServiceTaskScheduledTime;
            private global::System.Data.DataColumn columnmemDescription;
            private global::System.Data.DataColumn columndblServiceTaskETTR;
            private global::System.Data.DataColumn columnysnOpen;
            private global::System.Data.DataColumn columnysnRescheduled;
            private global::System.Data.DataColumn columnlngRescheduleTypeID;
            private global::System.Data.DataColumn columnmemRescheduleNotes;
            private global::System.Data.DataColumn columnlngRescheduledTaskID;
            private global::System.Data.DataColumn columnysnBilled;
            private global::System.Data.DataColumn columnysnCallBack;
            private global::System.Data.DataColumn columnlngCallBackTaskID;
            private global::System.Data.DataColumn columnysnProblemAlert;
            private global::System.Data.DataColumn columnysnInHouse;
            private global::System.Data.DataColumn columnintTaxGroupTypeID;
            private global::System.Data.DataColumn columnstrLabourRateID;
            private global::System.Data.DataColumn columnstrTravelRateID;
            private global::System.Data.DataColumn columndblLabourSurcharge;
            private global::System.Data.DataColumn columndblTravelSurcharge;
            private global::System.Data.DataColumn columnmemInvoiceComments;
            private global::System.Data.DataColumn columnysnPMDue;
            private global::System.Data.DataColumn columnysnPMPerformed;
            private global::System.Data.DataColumn columnysnFlagTask;
            private global::System.Data.DataColumn columnmemFlagTaskComments;
            private global::System.Data.DataColumn columnstrInvoiceNumber;
            private global::System.Data.DataColumn columndtmInvoiceDate;
            private global::System.Data.DataColumn columnmemWorkPerformed;
            private global::System.Data.DataColumn columnlngResolutionCodeID;
            private global::System.Data.DataColumn columnmemNextTaskComments;
            private global::System.Data.DataColumn columnmemLastTaskComments;
            private global::System.Data.DataColumn columndblBilledLabour;
            private global::System.Data.DataColumn columndblBilledTravel;
            private global::System.Data.DataColumn columndblBilledParts;
            private global::System.Data.DataColumn columndblPartsCost;
            private global::System.Data.DataColumn columnintLabourIncludedFlag;
            private global::System.Data.DataColumn columnintTravelIncludedFlag;
            private global::System.Data.DataColumn columnstrCustomerPONumber;
            private global::System.Data.DataColumn columndblExpenseAmount;
            private global::System.Data.DataColumn columndblExpenseCost;
            private global::System.Data.DataColumn columnlngKitID;
            private global::System.Data.DataColumn columnlngReferenceID;
            private global::System.Data.DataColumn columnmemReference;
            private global::System.Data.DataColumn columnsCreatedUser;
            private global::System.Data.DataColumn columnysnEstimate;
            private global::System.Data.DataColumn columnlngPaymentTypeID;
            private global::System.Data.DataColumn columnsPaymentReference;
            private global::System.Data.DataColumn columndblDiscountParts;
            private global::System.Data.DataColumn columndblDiscountLabour;
            private global::System.Data.DataColumn columnsDiscountPartsDesc;
            private global::System.Data.DataColumn columnsDiscountLabourDesc;
            private global::System.Data.DataColumn columndblExchangeRate;
            private global::System.Data.DataColumn columnlngCurrencyID;
            private global::System.Data.DataColumn columnlngServiceStatusID;
            private global::System.Data.DataColumn columndblPendingMins;
            private global::System.Data.DataColumn columnstrTaskType;
            private global::System.Data.DataColumn columnstrPriorityDescription;
            private global::System.Data.DataColumn columndblPriorityHrs;
            private global::System.Data.DataColumn columndblTaskLaborHrs;
            private global::System.Data.DataColumn columndblTaskTravelHrs;
            private global::System.Data.DataColumn columnlngMeterReading;
            private global::System.Data.DataColumn columndtmMeterReadingDate;
            private global::System.Data.DataColumn columnsRescheduleReason;
            private global::System.Data.DataColumn columnServiceStatus;
            private global::System.Data.DataColumn columnsResolutionCode;
            private global::System.Data.DataColumn columnsResolutionDesc;
            private global::System.Data.DataColumn columndblResponseTime;
            private global::System.Data.DataColumn columnMainProviderID;
            private global::System.Data.DataColumn columnMainProviderName;
            private global::System.Data.DataColumn columnstrPreviousTech;
            private global::System.Data.DataColumn columniNumWorkDays;
            private global::System.Data.DataColumn columndtmSLA;
            private global::System.Data.DataColumn columnsSLAToEnd;
            private global::System.Data.DataColumn columndblDiffCreatedComp;
            private global::System.Data.DataColumn columndblDiffStartComp;
            private global::System.Data.DataColumn columndblDownTime;
            private global::System.Data.DataColumn columnCustomerID;
            private global::System.Data.DataColumn columnsRevisit;
            private global::System.Data.DataColumn columnsText1;
            private global::System.Data.DataColumn columnsText2;
            private global::System.Data.DataColumn columnsText3;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public tblServiceTaskDataTable() {
                this.TableName = "tblServiceTask";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public global::System.Data.DataColumn lngServiceTaskIDColumn {
                get {
                    return this.columnlngServiceTaskID;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public global::System.Data.DataColumn lngServiceRequestIDColumn {
                get {
                    return this.columnlngServiceRequestID;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public global::System.Data.DataColumn lngSEIDColumn {
                get {
                    return this.columnlngSEID;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public global::System.Data.DataColumn strInvoiceNumberColumn {
                get {
                    return this.columnstrInvoiceNumber;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public global::System.Data.DataColumn lngResolutionCodeIDColumn {
                get {
                    return this.columnlngResolutionCodeID;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public global::System.Data.DataColumn dblTaskLaborHrsColumn {
                get {
                    return this.columndblTaskLaborHrs;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public global::System.Data.DataColumn dblTaskTravelHrsColumn {
                get {
                    return this.columndblTaskTravelHrs;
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
            public global::System.Data.DataColumn dblResponseTimeColumn {
                get {
                    return this.columndblResponseTime;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public global::System.Data.DataColumn MainProviderIDColumn {
                get {
                    return this.columnMainProviderID;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public global::System.Data.DataColumn MainProviderNameColumn {
                get {
                    return this.columnMainProviderName;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public global::System.Data.DataColumn strPreviousTechColumn {
                get {
                    return this.columnstrPreviousTech;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public global::System.Data.DataColumn iNumWorkDaysColumn {
                get {
                    return this.columniNumWorkDays;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public global::System.Data.DataColumn dtmSLAColumn {
                get {
                    return this.columndtmSLA;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public global::System.Data.DataColumn sSLAToEndColumn {
                get {
                    return this.columnsSLAToEnd;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public global::System.Data.DataColumn dblDiffCreatedCompColumn {
                get {
                    return this.columndblDiffCreatedComp;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public global::System.Data.DataColumn dblDiffStartCompColumn {
                get {
                    return this.columndblDiffStartComp;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public global::System.Data.DataColumn dblDownTimeColumn {
                get {
                    return this.columndblDownTime;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public global::System.Data.DataColumn CustomerIDColumn {
                get {
                    return this.columnCustomerID;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public global::System.Data.DataColumn sRevisitColumn {
                get {
                    return this.columnsRevisit;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public global::System.Data.DataColumn sText1Column {
                get {
                    return this.columnsText1;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public global::System.Data.DataColumn sText2Column {
                get {
                    return this.columnsText2;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public global::System.Data.DataColumn sText3Column {
                get {
                    return this.columnsText3;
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
            public tblServiceTaskRow AddtblServiceTaskRow(string strServiceTaskNumber, tblServiceRequestRow parenttblServiceRequestRowByrelServiceRequestTask, tblServiceEquipmentRow parenttblServiceEquipmentRowByrelServiceTaskEquipment, int lngSECID, int lngServiceTaskTypeID, int lngPriorityID, System.DateTime dtmServiceTaskCreatedDate, string dblServiceTaskCreatedTime, System.DateTime dtmServiceTaskStartDate, string dblServiceTaskStartTime, System.DateTime dtmServiceTaskEndDate, string dblServiceTaskEndTime, System.DateTime dtmServiceTaskScheduledDate, string dblServiceTaskScheduledTime, string memDescription, double dblServiceTaskETTR, bool ysnOpen, bool ysnRescheduled, int lngRescheduleTypeID, string memRescheduleNotes, int lngRescheduledTaskID, bool ysnBilled, bool ysnCallBack, int lngCallBackTaskID, bool ysnProblemAlert, bool ysnInHouse, short intTaxGroupTypeID, string strLabourRateID, string strTravelRateID, decimal dblLabourSurcharge, decimal dblTravelSurcharge, string memInvoiceComments, bool ysnPMDue, bool ysnPMPerformed, bool ysnFlagTask, string memFlagTaskComments, string strInvoiceNumber, System.DateTime dtmInvoiceDate, string memWorkPerformed, int lngResolutionCodeID, string memNextTaskComments, string memLastTaskComments, decimal dblBilledLabour, decimal dblBilledTravel, decimal dblBilledParts, decimal dblPartsCost, short intLabourIncludedFlag, short intTravelIncludedFlag, string strCustomerPONumber, decimal dblExpenseAmount, decimal dblExpenseCost, int lngKitID, int lngReferenceID, string memReference, string sCreatedUser, bool ysnEstimate, int lngPaymentTypeID, string sPaymentReference, double dblDiscountParts, double dblDiscountLabour, string sDiscountPartsDesc, string sDiscountLabourDesc, double dblExchangeRate, int lngCurrencyID, string lngServiceStatusID, double dblPendingMins, string strTaskType, string strPriorityDescription, double dblPriorityHrs, double dblTaskLaborHrs, double dblTaskTravelHrs, int lngMeterReading, System.DateTime dtmMeterReadingDate, string sRescheduleReason, string ServiceStatus, string sResolutionCode, string sResolutionDesc, double dblResponseTime, string MainProviderID, string MainProviderName, string strPreviousTech, int iNumWorkDays, System.DateTime dtmSLA, string sSLAToEnd, double dblDiffCreatedComp, double dblDiffStartComp, double dblDownTime, tblCustomersRow parenttblCustomersRowBytblCustomers_tblServiceTask, string sRevisit, string sText1, string sText2, string sText3) {
                tblServiceTaskRow rowtblServiceTaskRow = ((tblServiceTaskRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        null,
                        strServiceTaskNumber,
                        null,
                        null,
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
                        strInvoiceNumber,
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
                        lngMeterReading,
                        dtmMeterReadingDate,
                        sRescheduleReason,
                        ServiceStatus,
                        sResolutionCode,
                        sResolutionDesc,
                        dblResponseTime,
                        MainProviderID,
                        MainProviderName,
                        strPreviousTech,
                        iNumWorkDays,
                        dtmSLA,
                        sSLAToEnd,
                        dblDiffCreatedComp,
                        dblDiffStartComp,
                        dblDownTime,
                        null,
                        sRevisit,
                        sText1,
                        sText2,
                        sText3};
                if ((parenttblServiceRequestRowByrelServiceRequestTask != null)) {
                    columnValuesArray[2] = parenttblServiceRequestRowByrelServiceRequestTask[0];
                }
                if ((parenttblServiceEquipmentRowByrelServiceTaskEquipment != null)) {
                    columnValuesArray[3] = parenttblServiceEquipmentRowByrelServiceTaskEquipment[0];
                }
                if ((parenttblCustomersRowBytblCustomers_tblServiceTask != null)) {
                    columnValuesArray[88] = parenttblCustomersRowBytblCustomers_tblServiceTask[0];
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
                this.columnlngMeterReading = base.Columns["lngMeterReading"];
                this.columndtmMeterReadingDate = base.Columns["dtmMeterReadingDate"];
                this.columnsRescheduleReason = base.Columns["sRescheduleReason"];
                this.columnServiceStatus = base.Columns["ServiceStatus"];
                this.columnsResolutionCode = base.Columns["sResolutionCode"];
                this.columnsResolutionDesc = base.Columns["sResolutionDesc"];
                this.columndblResponseTime = base.Columns["dblResponseTime"];
                this.columnMainProviderID = base.Columns["MainProviderID"];
                this.columnMainProviderName = base.Columns["MainProviderName"];
                this.columnstrPreviousTech = base.Columns["strPreviousTech"];
                this.columniNumWorkDays = base.Columns["iNumWorkDays"];
                this.columndtmSLA = base.Columns["dtmSLA"];
                this.columnsSLAToEnd = base.Columns["sSLAToEnd"];
                this.columndblDiffCreatedComp = base.Columns["dblDiffCreatedComp"];
                this.columndblDiffStartComp = base.Columns["dblDiffStartComp"];
                this.columndblDownTime = base.Columns["dblDownTime"];
                this.columnCustomerID = base.Columns["CustomerID"];
                this.columnsRevisit = base.Columns["sRevisit"];
                this.columnsText1 = base.Columns["sText1"];
                this.columnsText2 = base.Columns["sText2"];
                this.columnsText3 = base.Columns["sText3"];
            }
        }
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        public delegate void tblServiceTaskRowChangeEventHandler(object sender, tblServiceTaskRowChangeEvent e);
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class tblServiceTaskRow : global::System.Data.DataRow {
            
            private tblServiceTaskDataTable tabletblServiceTask;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal tblServiceTaskRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tabletblServiceTask = ((tblServiceTaskDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public int lngServiceTaskID {
                get {
                    return ((int)(this[this.tabletblServiceTask.lngServiceTaskIDColumn]));
                }
                set {
                    this[this.tabletblServiceTask.lngServiceTaskIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public int lngServiceRequestID {
                get {
                    try {
                        return ((int)(this[this.tabletblServiceTask.lngServiceRequestIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'lngServiceRequestID\' in table \'tblServiceTask\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblServiceTask.lngServiceRequestIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public int lngSEID {
                get {
                    try {
                        return ((int)(this[this.tabletblServiceTask.lngSEIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'lngSEID\' in table \'tblServiceTask\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblServiceTask.lngSEIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public string strInvoiceNumber {
                get {
                    try {
                        return ((string)(this[this.tabletblServiceTask.strInvoiceNumberColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'strInvoiceNumber\' in table \'tblServiceTask\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblServiceTask.strInvoiceNumberColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public double dblTaskLaborHrs {
                get {
                    try {
                        return ((double)(this[this.tabletblServiceTask.dblTaskLaborHrsColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'dblTaskLaborHrs\' in table \'tblServiceTask\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblServiceTask.dblTaskLaborHrsColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public double dblTaskTravelHrs {
                get {
                    try {
                        return ((double)(this[this.tabletblServiceTask.dblTaskTravelHrsColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'dblTaskTravelHrs\' in table \'tblServiceTask\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblServiceTask.dblTaskTravelHrsColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public string MainProviderID {
                get {
                    try {
                        return ((string)(this[this.tabletblServiceTask.MainProviderIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'MainProviderID\' in table \'tblServiceTask\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblServiceTask.MainProviderIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public string MainProviderName {
                get {
                    try {
                        return ((string)(this[this.tabletblServiceTask.MainProviderNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'MainProviderName\' in table \'tblServiceTask\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblServiceTask.MainProviderNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public string strPreviousTech {
                get {
                    try {
                        return ((string)(this[this.tabletblServiceTask.strPreviousTechColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'strPreviousTech\' in table \'tblServiceTask\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblServiceTask.strPreviousTechColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public double dblResponseTime {
                get {
                    try {
                        return ((double)(this[this.tabletblServiceTask.dblResponseTimeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'dblResponseTime\' in table \'tblServiceTask\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblServiceTask.dblResponseTimeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public double dblDiffCreatedComp {
                get {
                    try {
                        return ((double)(this[this.tabletblServiceTask.dblDiffCreatedCompColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'dblDiffCreatedComp\' in table \'tblServiceTask\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblServiceTask.dblDiffCreatedCompColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public double dblDiffStartComp {
                get {
                    try {
                        return ((double)(this[this.tabletblServiceTask.dblDiffStartCompColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'dblDiffStartComp\' in table \'tblServiceTask\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblServiceTask.dblDiffStartCompColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public double dblDownTime {
                get {
                    try {
                        return ((double)(this[this.tabletblServiceTask.dblDownTimeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'dblDownTime\' in table \'tblServiceTask\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblServiceTask.dblDownTimeColumn] = value;
                }
            }
        }
        
        /// <summary>
        ///Row event argument class
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        public class tblServiceTaskRowChangeEvent : global::System.EventArgs {
            
            private tblServiceTaskRow eventRow;
            
            private global::System.Data.DataRowAction eventAction;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public tblServiceTaskRowChangeEvent(tblServiceTaskRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public tblServiceTaskRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
    }
}

#pragma warning restore 1591
