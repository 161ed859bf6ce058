#pragma warning disable 1591

namespace ZenriLia {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class DataSetServiceInvoice : global::System.Data.DataSet {
        private tblServiceTaskDataTable tabletblServiceTask;
        
        private tblServiceRequestDataTable tabletblServiceRequest;
        
        private tblCustomersDataTable tabletblCustomers;
        
        private tblServiceTaskTechDataTable tabletblServiceTaskTech;
        
        private GroupingDataTable tableGrouping;
        
        private tblProvidersDataTable tabletblProviders;
        
        private tblInvoiceDataTable tabletblInvoice;
        
        private tblInvoiceLineItemDataTable tabletblInvoiceLineItem;
        
        private tblMiscellaneousDataTable tabletblMiscellaneous;
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        public DataSetServiceInvoice() {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public tblServiceTaskDataTable tblServiceTask {
            get {
                return this.tabletblServiceTask;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public tblServiceRequestDataTable tblServiceRequest {
            get {
                return this.tabletblServiceRequest;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public tblCustomersDataTable tblCustomers {
            get {
                return this.tabletblCustomers;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public tblServiceTaskTechDataTable tblServiceTaskTech {
            get {
                return this.tabletblServiceTaskTech;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public GroupingDataTable Grouping {
            get {
                return this.tableGrouping;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public tblProvidersDataTable tblProviders {
            get {
                return this.tabletblProviders;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public tblInvoiceDataTable tblInvoice {
            get {
                return this.tabletblInvoice;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public tblInvoiceLineItemDataTable tblInvoiceLineItem {
            get {
                return this.tabletblInvoiceLineItem;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public tblMiscellaneousDataTable tblMiscellaneous {
            get {
                return this.tabletblMiscellaneous;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        private void InitClass() {
            this.DataSetName = "DataSetServiceInvoice";
            this.Prefix = "";
            this.Namespace = "http://tempuri.org/DataSetServiceInvoice.xsd";
            this.EnforceConstraints = true;
            this.tabletblServiceTask = new tblServiceTaskDataTable();
            base.Tables.Add(this.tabletblServiceTask);
            this.tabletblServiceRequest = new tblServiceRequestDataTable();
            base.Tables.Add(this.tabletblServiceRequest);
            this.tabletblCustomers = new tblCustomersDataTable();
            base.Tables.Add(this.tabletblCustomers);
            this.tabletblServiceTaskTech = new tblServiceTaskTechDataTable();
            base.Tables.Add(this.tabletblServiceTaskTech);
            this.tableGrouping = new GroupingDataTable();
            base.Tables.Add(this.tableGrouping);
            this.tabletblProviders = new tblProvidersDataTable();
            base.Tables.Add(this.tabletblProviders);
            this.tabletblInvoice = new tblInvoiceDataTable();
            base.Tables.Add(this.tabletblInvoice);
            this.tabletblInvoiceLineItem = new tblInvoiceLineItemDataTable();
            base.Tables.Add(this.tabletblInvoiceLineItem);
            this.tabletblMiscellaneous = new tblMiscellaneousDataTable();
            base.Tables.Add(this.tabletblMiscellaneous);
            base.Relations.Add(new global::System.Data.DataRelation("tblServiceRequest_tblServiceTask", new global::System.Data.DataColumn[] {
                            this.tabletblServiceRequest.lngServiceRequestIDColumn}, new global::System.Data.DataColumn[] {
                            this.tabletblServiceTask.lngServiceRequestIDColumn}, false));
            base.Relations.Add(new global::System.Data.DataRelation("tblInvoice_tblServiceTask", new global::System.Data.DataColumn[] {
                            this.tabletblInvoice.strInvoiceNumberColumn}, new global::System.Data.DataColumn[] {
                            this.tabletblServiceTask.strInvoiceNumberColumn}, false));
        }
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        public delegate void tblServiceTaskRowChangeEventHandler(object sender, tblServiceTaskRowChangeEvent e);
        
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
            
            private global::System.Data.DataColumn columnsRescheduleReason;
            
            private global::System.Data.DataColumn columnServiceStatus;
            
            private global::System.Data.DataColumn columnsResolutionCode;
            
            private global::System.Data.DataColumn columnsResolutionDesc;
            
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
            public global::System.Data.DataColumn lngServiceRequestIDColumn {
                get {
                    return this.columnlngServiceRequestID;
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
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new tblServiceTaskRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(tblServiceTaskRow);
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class tblServiceRequestDataTable : global::System.Data.TypedTableBase<tblServiceRequestRow> {
            
            private global::System.Data.DataColumn columnlngServiceRequestID;
            
            private global::System.Data.DataColumn columnstrShipTo;
            
            private global::System.Data.DataColumn columnstrBillTo;
            
            private global::System.Data.DataColumn columnlngRequesterID;
            
            private global::System.Data.DataColumn columnlngServiceRequestTypeID;
            
            private global::System.Data.DataColumn columndtmServiceRequestStartDate;
            
            private global::System.Data.DataColumn columndblServiceRequestStartTime;
            
            private global::System.Data.DataColumn columndtmServiceRequestEndDate;
            
            private global::System.Data.DataColumn columndblServiceRequestEndTime;
            
            private global::System.Data.DataColumn columnmemDescription;
            
            private global::System.Data.DataColumn columnmemNextRequestComments;
            
            private global::System.Data.DataColumn columnmemLastRequestComments;
            
            private global::System.Data.DataColumn columnysnFollowUpRequired;
            
            private global::System.Data.DataColumn columnysnFollowUpCompleted;
            
            private global::System.Data.DataColumn columnysnOpen;
            
            private global::System.Data.DataColumn columnmemNotes;
            
            private global::System.Data.DataColumn columnstrSalesOrderNumber;
            
            private global::System.Data.DataColumn columnsOfflineReference;
            
            private global::System.Data.DataColumn columnstrServiceRequestID;
            
            private global::System.Data.DataColumn columnstrServiceCode;
            
            private global::System.Data.DataColumn columnName;
            
            private global::System.Data.DataColumn columnstrRequesterEmail;
            
            private global::System.Data.DataColumn columnPhone;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public tblServiceRequestDataTable() {
                this.TableName = "tblServiceRequest";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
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
            public void AddtblServiceRequestRow(tblServiceRequestRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public tblServiceRequestRow NewtblServiceRequestRow() {
                return ((tblServiceRequestRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new tblServiceRequestRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(tblServiceRequestRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            private void InitClass() {
                this.columnlngServiceRequestID = new global::System.Data.DataColumn("lngServiceRequestID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnlngServiceRequestID);
                this.columnstrShipTo = new global::System.Data.DataColumn("strShipTo", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnstrShipTo);
                this.columnstrBillTo = new global::System.Data.DataColumn("strBillTo", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnstrBillTo);
                this.columnlngRequesterID = new global::System.Data.DataColumn("lngRequesterID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnlngRequesterID);
                this.columnlngServiceRequestTypeID = new global::System.Data.DataColumn("lngServiceRequestTypeID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnlngServiceRequestTypeID);
                this.columndtmServiceRequestStartDate = new global::System.Data.DataColumn("dtmServiceRequestStartDate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndtmServiceRequestStartDate);
                this.columndblServiceRequestStartTime = new global::System.Data.DataColumn("dblServiceRequestStartTime", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndblServiceRequestStartTime);
                this.columndtmServiceRequestEndDate = new global::System.Data.DataColumn("dtmServiceRequestEndDate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndtmServiceRequestEndDate);
                this.columndblServiceRequestEndTime = new global::System.Data.DataColumn("dblServiceRequestEndTime", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndblServiceRequestEndTime);
                this.columnmemDescription = new global::System.Data.DataColumn("memDescription", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnmemDescription);
                this.columnmemNextRequestComments = new global::System.Data.DataColumn("memNextRequestComments", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnmemNextRequestComments);
                this.columnmemLastRequestComments = new global::System.Data.DataColumn("memLastRequestComments", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnmemLastRequestComments);
                this.columnysnFollowUpRequired = new global::System.Data.DataColumn("ysnFollowUpRequired", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnysnFollowUpRequired);
                this.columnysnFollowUpCompleted = new global::System.Data.DataColumn("ysnFollowUpCompleted", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnysnFollowUpCompleted);
                this.columnysnOpen = new global::System.Data.DataColumn("ysnOpen", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnysnOpen);
                this.columnmemNotes = new global::System.Data.DataColumn("memNotes", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnmemNotes);
                this.columnstrSalesOrderNumber = new global::System.Data.DataColumn("strSalesOrderNumber", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnstrSalesOrderNumber);
                this.columnsOfflineReference = new global::System.Data.DataColumn("sOfflineReference", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnsOfflineReference);
                this.columnstrServiceRequestID = new global::System.Data.DataColumn("strServiceRequestID", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnstrServiceRequestID);
                this.columnstrServiceCode = new global::System.Data.DataColumn("strServiceCode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnstrServiceCode);
                this.columnName = new global::System.Data.DataColumn("Name", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnName);
                this.columnstrRequesterEmail = new global::System.Data.DataColumn("strRequesterEmail", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnstrRequesterEmail);
                this.columnPhone = new global::System.Data.DataColumn("Phone", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPhone);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnlngServiceRequestID}, true));
                this.columnlngServiceRequestID.AllowDBNull = false;
                this.columnlngServiceRequestID.Unique = true;
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class tblCustomersDataTable : global::System.Data.TypedTableBase<tblCustomersRow> {
            
            private global::System.Data.DataColumn columnCustomerID;
            
            private global::System.Data.DataColumn columnCompanyName;
            
            private global::System.Data.DataColumn columnTypeofCustomer;
            
            private global::System.Data.DataColumn columnAddress1;
            
            private global::System.Data.DataColumn columnAddress2;
            
            private global::System.Data.DataColumn columnCity;
            
            private global::System.Data.DataColumn columnZipCode;
            
            private global::System.Data.DataColumn columnCountry;
            
            private global::System.Data.DataColumn columnstrRegionID;
            
            private global::System.Data.DataColumn columnEMail;
            
            private global::System.Data.DataColumn columnTaxGroupID;
            
            private global::System.Data.DataColumn columnDiscountPercent;
            
            private global::System.Data.DataColumn columnActive;
            
            private global::System.Data.DataColumn columnQtyPricing;
            
            private global::System.Data.DataColumn columnPriceID;
            
            private global::System.Data.DataColumn columnComments;
            
            private global::System.Data.DataColumn columnysnCreditHold;
            
            private global::System.Data.DataColumn columnstrHeldBy;
            
            private global::System.Data.DataColumn columndtmHeldDate;
            
            private global::System.Data.DataColumn columnstrDefaultPaymentTerm;
            
            private global::System.Data.DataColumn columnPhone;
            
            private global::System.Data.DataColumn columnFax;
            
            private global::System.Data.DataColumn columnOtherPhone;
            
            private global::System.Data.DataColumn columnysnModified;
            
            private global::System.Data.DataColumn columnCreditLimit;
            
            private global::System.Data.DataColumn columnysnSometimesBillto;
            
            private global::System.Data.DataColumn columnstrAttention;
            
            private global::System.Data.DataColumn columnintLabourSurchargeFlag;
            
            private global::System.Data.DataColumn columnintTravelSurchargeFlag;
            
            private global::System.Data.DataColumn columndblLabourSurcharge;
            
            private global::System.Data.DataColumn columndblTravelSurcharge;
            
            private global::System.Data.DataColumn columnstrPhoneNumber;
            
            private global::System.Data.DataColumn columnstrFaxNumber;
            
            private global::System.Data.DataColumn columnysnExported;
            
            private global::System.Data.DataColumn columnState;
            
            private global::System.Data.DataColumn columnstrSalesperson;
            
            private global::System.Data.DataColumn columnsCustomerPassword;
            
            private global::System.Data.DataColumn columnysnWebActive;
            
            private global::System.Data.DataColumn columnlngPaymentTypeID;
            
            private global::System.Data.DataColumn columnintBillingMethod;
            
            private global::System.Data.DataColumn columnintLongDistance;
            
            private global::System.Data.DataColumn columnysnProspect;
            
            private global::System.Data.DataColumn columndtmStartDate;
            
            private global::System.Data.DataColumn columnstrWebsite;
            
            private global::System.Data.DataColumn columnlngCurrencyID;
            
            private global::System.Data.DataColumn columnysnVIP;
            
            private global::System.Data.DataColumn columnstrRegionName;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public tblCustomersDataTable() {
                this.TableName = "tblCustomers";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void AddtblCustomersRow(tblCustomersRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public tblCustomersRow NewtblCustomersRow() {
                return ((tblCustomersRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new tblCustomersRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(tblCustomersRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            private void InitClass() {
                this.columnCustomerID = new global::System.Data.DataColumn("CustomerID", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCustomerID);
                this.columnCompanyName = new global::System.Data.DataColumn("CompanyName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCompanyName);
                this.columnTypeofCustomer = new global::System.Data.DataColumn("TypeofCustomer", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTypeofCustomer);
                this.columnAddress1 = new global::System.Data.DataColumn("Address1", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAddress1);
                this.columnAddress2 = new global::System.Data.DataColumn("Address2", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAddress2);
                this.columnCity = new global::System.Data.DataColumn("City", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCity);
                this.columnZipCode = new global::System.Data.DataColumn("ZipCode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnZipCode);
                this.columnCountry = new global::System.Data.DataColumn("Country", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCountry);
                this.columnstrRegionID = new global::System.Data.DataColumn("strRegionID", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnstrRegionID);
                this.columnEMail = new global::System.Data.DataColumn("EMail", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEMail);
                this.columnTaxGroupID = new global::System.Data.DataColumn("TaxGroupID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTaxGroupID);
                this.columnDiscountPercent = new global::System.Data.DataColumn("DiscountPercent", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDiscountPercent);
                this.columnActive = new global::System.Data.DataColumn("Active", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnActive);
                this.columnQtyPricing = new global::System.Data.DataColumn("QtyPricing", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnQtyPricing);
                this.columnPriceID = new global::System.Data.DataColumn("PriceID", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPriceID);
                this.columnComments = new global::System.Data.DataColumn("Comments", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnComments);
                this.columnysnCreditHold = new global::System.Data.DataColumn("ysnCreditHold", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnysnCreditHold);
                this.columnstrHeldBy = new global::System.Data.DataColumn("strHeldBy", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnstrHeldBy);
                this.columndtmHeldDate = new global::System.Data.DataColumn("dtmHeldDate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndtmHeldDate);
                this.columnstrDefaultPaymentTerm = new global::System.Data.DataColumn("strDefaultPaymentTerm", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnstrDefaultPaymentTerm);
                this.columnPhone = new global::System.Data.DataColumn("Phone", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPhone);
                this.columnFax = new global::System.Data.DataColumn("Fax", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFax);
                this.columnOtherPhone = new global::System.Data.DataColumn("OtherPhone", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOtherPhone);
                this.columnysnModified = new global::System.Data.DataColumn("ysnModified", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnysnModified);
                this.columnCreditLimit = new global::System.Data.DataColumn("CreditLimit", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCreditLimit);
                this.columnysnSometimesBillto = new global::System.Data.DataColumn("ysnSometimesBillto", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnysnSometimesBillto);
                this.columnstrAttention = new global::System.Data.DataColumn("strAttention", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnstrAttention);
                this.columnintLabourSurchargeFlag = new global::System.Data.DataColumn("intLabourSurchargeFlag", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnintLabourSurchargeFlag);
                this.columnintTravelSurchargeFlag = new global::System.Data.DataColumn("intTravelSurchargeFlag", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnintTravelSurchargeFlag);
                this.columndblLabourSurcharge = new global::System.Data.DataColumn("dblLabourSurcharge", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndblLabourSurcharge);
                this.columndblTravelSurcharge = new global::System.Data.DataColumn("dblTravelSurcharge", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndblTravelSurcharge);
                this.columnstrPhoneNumber = new global::System.Data.DataColumn("strPhoneNumber", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnstrPhoneNumber);
                this.columnstrFaxNumber = new global::System.Data.DataColumn("strFaxNumber", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnstrFaxNumber);
                this.columnysnExported = new global::System.Data.DataColumn("ysnExported", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnysnExported);
                this.columnState = new global::System.Data.DataColumn("State", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnState);
                this.columnstrSalesperson = new global::System.Data.DataColumn("strSalesperson", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnstrSalesperson);
                this.columnsCustomerPassword = new global::System.Data.DataColumn("sCustomerPassword", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnsCustomerPassword);
                this.columnysnWebActive = new global::System.Data.DataColumn("ysnWebActive", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnysnWebActive);
                this.columnlngPaymentTypeID = new global::System.Data.DataColumn("lngPaymentTypeID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnlngPaymentTypeID);
                this.columnintBillingMethod = new global::System.Data.DataColumn("intBillingMethod", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnintBillingMethod);
                this.columnintLongDistance = new global::System.Data.DataColumn("intLongDistance", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnintLongDistance);
                this.columnysnProspect = new global::System.Data.DataColumn("ysnProspect", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnysnProspect);
                this.columndtmStartDate = new global::System.Data.DataColumn("dtmStartDate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndtmStartDate);
                this.columnstrWebsite = new global::System.Data.DataColumn("strWebsite", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnstrWebsite);
                this.columnlngCurrencyID = new global::System.Data.DataColumn("lngCurrencyID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnlngCurrencyID);
                this.columnysnVIP = new global::System.Data.DataColumn("ysnVIP", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnysnVIP);
                this.columnstrRegionName = new global::System.Data.DataColumn("strRegionName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnstrRegionName);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnCustomerID}, true));
                this.columnCustomerID.AllowDBNull = false;
                this.columnCustomerID.Unique = true;
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class tblServiceTaskTechDataTable : global::System.Data.TypedTableBase<tblServiceTaskTechRow> {
            
            private global::System.Data.DataColumn columnlngServiceTaskTechID;
            
            private global::System.Data.DataColumn columnlngServiceTaskID;
            
            private global::System.Data.DataColumn columnstrProviderID;
            
            private global::System.Data.DataColumn columndtmAssignedDate;
            
            private global::System.Data.DataColumn columndblAssignedTime;
            
            private global::System.Data.DataColumn columndtmLabourStartDate;
            
            private global::System.Data.DataColumn columndblLabourStartTime;
            
            private global::System.Data.DataColumn columndtmTravelStartDate;
            
            private global::System.Data.DataColumn columndblTravelStartTime;
            
            private global::System.Data.DataColumn columndtmLabourEndDate;
            
            private global::System.Data.DataColumn columndblLabourEndTime;
            
            private global::System.Data.DataColumn columndtmTravelEndDate;
            
            private global::System.Data.DataColumn columndblTravelEndTime;
            
            private global::System.Data.DataColumn columndblBilledLabourHours;
            
            private global::System.Data.DataColumn columndblBilledTravelHours;
            
            private global::System.Data.DataColumn columndblOverTimeTravelHours;
            
            private global::System.Data.DataColumn columndblOverTimeLabourHours;
            
            private global::System.Data.DataColumn columnintMileage;
            
            private global::System.Data.DataColumn columnysnCalculateMileage;
            
            private global::System.Data.DataColumn columnysnWebClosed;
            
            private global::System.Data.DataColumn columndblLabourHours;
            
            private global::System.Data.DataColumn columndblTravelHours;
            
            private global::System.Data.DataColumn columndblOtherHours;
            
            private global::System.Data.DataColumn columndblMileageCharge;
            
            private global::System.Data.DataColumn columnDaysTechAvailable;
            
            private global::System.Data.DataColumn columnPMPerformed;
            
            private global::System.Data.DataColumn columnLabourRate;
            
            private global::System.Data.DataColumn columnTravelRate;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public tblServiceTaskTechDataTable() {
                this.TableName = "tblServiceTaskTech";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void AddtblServiceTaskTechRow(tblServiceTaskTechRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public tblServiceTaskTechRow NewtblServiceTaskTechRow() {
                return ((tblServiceTaskTechRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new tblServiceTaskTechRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(tblServiceTaskTechRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            private void InitClass() {
                this.columnlngServiceTaskTechID = new global::System.Data.DataColumn("lngServiceTaskTechID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnlngServiceTaskTechID);
                this.columnlngServiceTaskID = new global::System.Data.DataColumn("lngServiceTaskID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnlngServiceTaskID);
                this.columnstrProviderID = new global::System.Data.DataColumn("strProviderID", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnstrProviderID);
                this.columndtmAssignedDate = new global::System.Data.DataColumn("dtmAssignedDate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndtmAssignedDate);
                this.columndblAssignedTime = new global::System.Data.DataColumn("dblAssignedTime", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndblAssignedTime);
                this.columndtmLabourStartDate = new global::System.Data.DataColumn("dtmLabourStartDate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndtmLabourStartDate);
                this.columndblLabourStartTime = new global::System.Data.DataColumn("dblLabourStartTime", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndblLabourStartTime);
                this.columndtmTravelStartDate = new global::System.Data.DataColumn("dtmTravelStartDate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndtmTravelStartDate);
                this.columndblTravelStartTime = new global::System.Data.DataColumn("dblTravelStartTime", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndblTravelStartTime);
                this.columndtmLabourEndDate = new global::System.Data.DataColumn("dtmLabourEndDate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndtmLabourEndDate);
                this.columndblLabourEndTime = new global::System.Data.DataColumn("dblLabourEndTime", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndblLabourEndTime);
                this.columndtmTravelEndDate = new global::System.Data.DataColumn("dtmTravelEndDate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndtmTravelEndDate);
                this.columndblTravelEndTime = new global::System.Data.DataColumn("dblTravelEndTime", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndblTravelEndTime);
                this.columndblBilledLabourHours = new global::System.Data.DataColumn("dblBilledLabourHours", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndblBilledLabourHours);
                this.columndblBilledTravelHours = new global::System.Data.DataColumn("dblBilledTravelHours", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndblBilledTravelHours);
                this.columndblOverTimeTravelHours = new global::System.Data.DataColumn("dblOverTimeTravelHours", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndblOverTimeTravelHours);
                this.columndblOverTimeLabourHours = new global::System.Data.DataColumn("dblOverTimeLabourHours", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndblOverTimeLabourHours);
                this.columnintMileage = new global::System.Data.DataColumn("intMileage", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnintMileage);
                this.columnysnCalculateMileage = new global::System.Data.DataColumn("ysnCalculateMileage", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnysnCalculateMileage);
                this.columnysnWebClosed = new global::System.Data.DataColumn("ysnWebClosed", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnysnWebClosed);
                this.columndblLabourHours = new global::System.Data.DataColumn("dblLabourHours", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndblLabourHours);
                this.columndblTravelHours = new global::System.Data.DataColumn("dblTravelHours", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndblTravelHours);
                this.columndblOtherHours = new global::System.Data.DataColumn("dblOtherHours", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndblOtherHours);
                this.columndblMileageCharge = new global::System.Data.DataColumn("dblMileageCharge", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndblMileageCharge);
                this.columnDaysTechAvailable = new global::System.Data.DataColumn("DaysTechAvailable", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDaysTechAvailable);
                this.columnPMPerformed = new global::System.Data.DataColumn("PMPerformed", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPMPerformed);
                this.columnLabourRate = new global::System.Data.DataColumn("LabourRate", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLabourRate);
                this.columnTravelRate = new global::System.Data.DataColumn("TravelRate", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTravelRate);
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class GroupingDataTable : global::System.Data.TypedTableBase<GroupingRow> {
            
            private global::System.Data.DataColumn columnTaskID;
            
            private global::System.Data.DataColumn columnProviderID;
            
            private global::System.Data.DataColumn columnProviderName;
            
            private global::System.Data.DataColumn columnlngServiceTaskTechID;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public GroupingDataTable() {
                this.TableName = "Grouping";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void AddGroupingRow(GroupingRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public GroupingRow NewGroupingRow() {
                return ((GroupingRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new GroupingRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(GroupingRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            private void InitClass() {
                this.columnTaskID = new global::System.Data.DataColumn("TaskID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTaskID);
                this.columnProviderID = new global::System.Data.DataColumn("ProviderID", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnProviderID);
                this.columnProviderName = new global::System.Data.DataColumn("ProviderName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnProviderName);
                this.columnlngServiceTaskTechID = new global::System.Data.DataColumn("lngServiceTaskTechID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnlngServiceTaskTechID);
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class tblProvidersDataTable : global::System.Data.TypedTableBase<tblProvidersRow> {
            
            private global::System.Data.DataColumn columnProviderID;
            
            private global::System.Data.DataColumn columnProviderName;
            
            private global::System.Data.DataColumn columnProviderPhone;
            
            private global::System.Data.DataColumn columnProviderLogin;
            
            private global::System.Data.DataColumn columnProviderPassword;
            
            private global::System.Data.DataColumn columnActive;
            
            private global::System.Data.DataColumn columnstrZoneID;
            
            private global::System.Data.DataColumn columnstrPagerPIN;
            
            private global::System.Data.DataColumn columnlngLengthOfPage;
            
            private global::System.Data.DataColumn columnstrEmail;
            
            private global::System.Data.DataColumn columnysnWebAdmin;
            
            private global::System.Data.DataColumn columndblMileageCost;
            
            private global::System.Data.DataColumn columnWarehouseID;
            
            private global::System.Data.DataColumn columnsPIN;
            
            private global::System.Data.DataColumn columnsPosition;
            
            private global::System.Data.DataColumn columndblBonus;
            
            private global::System.Data.DataColumn columnstrDescription;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public tblProvidersDataTable() {
                this.TableName = "tblProviders";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void AddtblProvidersRow(tblProvidersRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public tblProvidersRow NewtblProvidersRow() {
                return ((tblProvidersRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new tblProvidersRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(tblProvidersRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            private void InitClass() {
                this.columnProviderID = new global::System.Data.DataColumn("ProviderID", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnProviderID);
                this.columnProviderName = new global::System.Data.DataColumn("ProviderName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnProviderName);
                this.columnProviderPhone = new global::System.Data.DataColumn("ProviderPhone", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnProviderPhone);
                this.columnProviderLogin = new global::System.Data.DataColumn("ProviderLogin", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnProviderLogin);
                this.columnProviderPassword = new global::System.Data.DataColumn("ProviderPassword", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnProviderPassword);
                this.columnActive = new global::System.Data.DataColumn("Active", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnActive);
                this.columnstrZoneID = new global::System.Data.DataColumn("strZoneID", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnstrZoneID);
                this.columnstrPagerPIN = new global::System.Data.DataColumn("strPagerPIN", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnstrPagerPIN);
                this.columnlngLengthOfPage = new global::System.Data.DataColumn("lngLengthOfPage", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnlngLengthOfPage);
                this.columnstrEmail = new global::System.Data.DataColumn("strEmail", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnstrEmail);
                this.columnysnWebAdmin = new global::System.Data.DataColumn("ysnWebAdmin", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnysnWebAdmin);
                this.columndblMileageCost = new global::System.Data.DataColumn("dblMileageCost", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndblMileageCost);
                this.columnWarehouseID = new global::System.Data.DataColumn("WarehouseID", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWarehouseID);
                this.columnsPIN = new global::System.Data.DataColumn("sPIN", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnsPIN);
                this.columnsPosition = new global::System.Data.DataColumn("sPosition", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnsPosition);
                this.columndblBonus = new global::System.Data.DataColumn("dblBonus", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndblBonus);
                this.columnstrDescription = new global::System.Data.DataColumn("strDescription", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnstrDescription);
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class tblInvoiceDataTable : global::System.Data.TypedTableBase<tblInvoiceRow> {
            
            private global::System.Data.DataColumn columnstrInvoiceNumber;
            
            private global::System.Data.DataColumn columnstrType;
            
            private global::System.Data.DataColumn columnstrBillTo;
            
            private global::System.Data.DataColumn columnstrShipTo;
            
            private global::System.Data.DataColumn columndtmDate;
            
            private global::System.Data.DataColumn columnstrCustomerPO;
            
            private global::System.Data.DataColumn columnstrOrderSource;
            
            private global::System.Data.DataColumn columnstrPaymentTerms;
            
            private global::System.Data.DataColumn columnstrSalesman;
            
            private global::System.Data.DataColumn columnstrShippedVia;
            
            private global::System.Data.DataColumn columnmemComments;
            
            private global::System.Data.DataColumn columnysnPrinted;
            
            private global::System.Data.DataColumn columnstrStatus;
            
            private global::System.Data.DataColumn columnstrSalesOrderNumber;
            
            private global::System.Data.DataColumn columnlngSECID;
            
            private global::System.Data.DataColumn columnlngSEID;
            
            private global::System.Data.DataColumn columnysnExported;
            
            private global::System.Data.DataColumn columnysnTaxOnTax;
            
            private global::System.Data.DataColumn columnysnTaxByLineItem;
            
            private global::System.Data.DataColumn columndblSubTotal;
            
            private global::System.Data.DataColumn columndblOC;
            
            private global::System.Data.DataColumn columndblTax;
            
            private global::System.Data.DataColumn columndblDiscount;
            
            private global::System.Data.DataColumn columnlngRecordStatus;
            
            private global::System.Data.DataColumn columndblExpense;
            
            private global::System.Data.DataColumn columnlngConsolidateID;
            
            private global::System.Data.DataColumn columnintProjectInvoiceType;
            
            private global::System.Data.DataColumn columnysnPaidInFull;
            
            private global::System.Data.DataColumn columnysnArchived;
            
            private global::System.Data.DataColumn columnysnShipToTax;
            
            private global::System.Data.DataColumn columnlngID;
            
            private global::System.Data.DataColumn columnysnSECompanyOwned;
            
            private global::System.Data.DataColumn columnsLastModifiedUser;
            
            private global::System.Data.DataColumn columndtmLastModified;
            
            private global::System.Data.DataColumn columnsVoidUser;
            
            private global::System.Data.DataColumn columniVoidMethod;
            
            private global::System.Data.DataColumn columndblExchangeRate;
            
            private global::System.Data.DataColumn columnlngCurrencyID;
            
            private global::System.Data.DataColumn columnlngRequesterID;
            
            private global::System.Data.DataColumn columnlngTransactionTypeID;
            
            private global::System.Data.DataColumn columnsDeptReference;
            
            private global::System.Data.DataColumn columnsSymbol;
            
            private global::System.Data.DataColumn columnsCreatedUser;
            
            private global::System.Data.DataColumn columnConsolidatedInvoiceNumber;
            
            private global::System.Data.DataColumn columnSalesOrderDate;
            
            private global::System.Data.DataColumn columnsGroupType;
            
            private global::System.Data.DataColumn columnsGroupTypeDesc;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public tblInvoiceDataTable() {
                this.TableName = "tblInvoice";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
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
            public void AddtblInvoiceRow(tblInvoiceRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public tblInvoiceRow NewtblInvoiceRow() {
                return ((tblInvoiceRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new tblInvoiceRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(tblInvoiceRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            private void InitClass() {
                this.columnstrInvoiceNumber = new global::System.Data.DataColumn("strInvoiceNumber", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnstrInvoiceNumber);
                this.columnstrType = new global::System.Data.DataColumn("strType", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnstrType);
                this.columnstrBillTo = new global::System.Data.DataColumn("strBillTo", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnstrBillTo);
                this.columnstrShipTo = new global::System.Data.DataColumn("strShipTo", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnstrShipTo);
                this.columndtmDate = new global::System.Data.DataColumn("dtmDate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndtmDate);
                this.columnstrCustomerPO = new global::System.Data.DataColumn("strCustomerPO", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnstrCustomerPO);
                this.columnstrOrderSource = new global::System.Data.DataColumn("strOrderSource", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnstrOrderSource);
                this.columnstrPaymentTerms = new global::System.Data.DataColumn("strPaymentTerms", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnstrPaymentTerms);
                this.columnstrSalesman = new global::System.Data.DataColumn("strSalesman", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnstrSalesman);
                this.columnstrShippedVia = new global::System.Data.DataColumn("strShippedVia", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnstrShippedVia);
                this.columnmemComments = new global::System.Data.DataColumn("memComments", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnmemComments);
                this.columnysnPrinted = new global::System.Data.DataColumn("ysnPrinted", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnysnPrinted);
                this.columnstrStatus = new global::System.Data.DataColumn("strStatus", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnstrStatus);
                this.columnstrSalesOrderNumber = new global::System.Data.DataColumn("strSalesOrderNumber", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnstrSalesOrderNumber);
                this.columnlngSECID = new global::System.Data.DataColumn("lngSECID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnlngSECID);
                this.columnlngSEID = new global::System.Data.DataColumn("lngSEID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnlngSEID);
                this.columnysnExported = new global::System.Data.DataColumn("ysnExported", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnysnExported);
                this.columnysnTaxOnTax = new global::System.Data.DataColumn("ysnTaxOnTax", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnysnTaxOnTax);
                this.columnysnTaxByLineItem = new global::System.Data.DataColumn("ysnTaxByLineItem", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnysnTaxByLineItem);
                this.columndblSubTotal = new global::System.Data.DataColumn("dblSubTotal", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndblSubTotal);
                this.columndblOC = new global::System.Data.DataColumn("dblOC", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndblOC);
                this.columndblTax = new global::System.Data.DataColumn("dblTax", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndblTax);
                this.columndblDiscount = new global::System.Data.DataColumn("dblDiscount", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndblDiscount);
                this.columnlngRecordStatus = new global::System.Data.DataColumn("lngRecordStatus", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnlngRecordStatus);
                this.columndblExpense = new global::System.Data.DataColumn("dblExpense", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndblExpense);
                this.columnlngConsolidateID = new global::System.Data.DataColumn("lngConsolidateID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnlngConsolidateID);
                this.columnintProjectInvoiceType = new global::System.Data.DataColumn("intProjectInvoiceType", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnintProjectInvoiceType);
                this.columnysnPaidInFull = new global::System.Data.DataColumn("ysnPaidInFull", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnysnPaidInFull);
                this.columnysnArchived = new global::System.Data.DataColumn("ysnArchived", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnysnArchived);
                this.columnysnShipToTax = new global::System.Data.DataColumn("ysnShipToTax", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnysnShipToTax);
                this.columnlngID = new global::System.Data.DataColumn("lngID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnlngID);
                this.columnysnSECompanyOwned = new global::System.Data.DataColumn("ysnSECompanyOwned", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnysnSECompanyOwned);
                this.columnsLastModifiedUser = new global::System.Data.DataColumn("sLastModifiedUser", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnsLastModifiedUser);
                this.columndtmLastModified = new global::System.Data.DataColumn("dtmLastModified", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndtmLastModified);
                this.columnsVoidUser = new global::System.Data.DataColumn("sVoidUser", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnsVoidUser);
                this.columniVoidMethod = new global::System.Data.DataColumn("iVoidMethod", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columniVoidMethod);
                this.columndblExchangeRate = new global::System.Data.DataColumn("dblExchangeRate", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndblExchangeRate);
                this.columnlngCurrencyID = new global::System.Data.DataColumn("lngCurrencyID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnlngCurrencyID);
                this.columnlngRequesterID = new global::System.Data.DataColumn("lngRequesterID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnlngRequesterID);
                this.columnlngTransactionTypeID = new global::System.Data.DataColumn("lngTransactionTypeID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnlngTransactionTypeID);
                this.columnsDeptReference = new global::System.Data.DataColumn("sDeptReference", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnsDeptReference);
                this.columnsSymbol = new global::System.Data.DataColumn("sSymbol", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnsSymbol);
                this.columnsCreatedUser = new global::System.Data.DataColumn("sCreatedUser", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnsCreatedUser);
                this.columnConsolidatedInvoiceNumber = new global::System.Data.DataColumn("ConsolidatedInvoiceNumber", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnConsolidatedInvoiceNumber);
                this.columnSalesOrderDate = new global::System.Data.DataColumn("SalesOrderDate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSalesOrderDate);
                this.columnsGroupType = new global::System.Data.DataColumn("sGroupType", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnsGroupType);
                this.columnsGroupTypeDesc = new global::System.Data.DataColumn("sGroupTypeDesc", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnsGroupTypeDesc);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnstrInvoiceNumber}, true));
                this.columnstrInvoiceNumber.AllowDBNull = false;
                this.columnstrInvoiceNumber.Unique = true;
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class tblInvoiceLineItemDataTable : global::System.Data.TypedTableBase<tblInvoiceLineItemRow> {
            
            private global::System.Data.DataColumn columnlngLineNumber;
            
            private global::System.Data.DataColumn columnstrInvoiceNumber;
            
            private global::System.Data.DataColumn columnstrItemNumber;
            
            private global::System.Data.DataColumn columndblQuantity;
            
            private global::System.Data.DataColumn columndblQuantityOrdered;
            
            private global::System.Data.DataColumn columnstrUnit;
            
            private global::System.Data.DataColumn columnstrSerialNumber;
            
            private global::System.Data.DataColumn columndblQS;
            
            private global::System.Data.DataColumn columnstrDescription;
            
            private global::System.Data.DataColumn columndblDiscount;
            
            private global::System.Data.DataColumn columndblPrice;
            
            private global::System.Data.DataColumn columndblPriceConverted;
            
            private global::System.Data.DataColumn columndblTax;
            
            private global::System.Data.DataColumn columnysnContract;
            
            private global::System.Data.DataColumn columnstrWarehouseID;
            
            private global::System.Data.DataColumn columnysnShowAmount;
            
            private global::System.Data.DataColumn columnysnSerialized;
            
            private global::System.Data.DataColumn columnlngSEID;
            
            private global::System.Data.DataColumn columnCategory;
            
            private global::System.Data.DataColumn columndblCost;
            
            private global::System.Data.DataColumn columnNumberTechs;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public tblInvoiceLineItemDataTable() {
                this.TableName = "tblInvoiceLineItem";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void AddtblInvoiceLineItemRow(tblInvoiceLineItemRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public tblInvoiceLineItemRow NewtblInvoiceLineItemRow() {
                return ((tblInvoiceLineItemRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new tblInvoiceLineItemRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(tblInvoiceLineItemRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            private void InitClass() {
                this.columnlngLineNumber = new global::System.Data.DataColumn("lngLineNumber", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnlngLineNumber);
                this.columnstrInvoiceNumber = new global::System.Data.DataColumn("strInvoiceNumber", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnstrInvoiceNumber);
                this.columnstrItemNumber = new global::System.Data.DataColumn("strItemNumber", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnstrItemNumber);
                this.columndblQuantity = new global::System.Data.DataColumn("dblQuantity", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndblQuantity);
                this.columndblQuantityOrdered = new global::System.Data.DataColumn("dblQuantityOrdered", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndblQuantityOrdered);
                this.columnstrUnit = new global::System.Data.DataColumn("strUnit", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnstrUnit);
                this.columnstrSerialNumber = new global::System.Data.DataColumn("strSerialNumber", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnstrSerialNumber);
                this.columndblQS = new global::System.Data.DataColumn("dblQS", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndblQS);
                this.columnstrDescription = new global::System.Data.DataColumn("strDescription", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnstrDescription);
                this.columndblDiscount = new global::System.Data.DataColumn("dblDiscount", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndblDiscount);
                this.columndblPrice = new global::System.Data.DataColumn("dblPrice", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndblPrice);
                this.columndblPriceConverted = new global::System.Data.DataColumn("dblPriceConverted", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndblPriceConverted);
                this.columndblTax = new global::System.Data.DataColumn("dblTax", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndblTax);
                this.columnysnContract = new global::System.Data.DataColumn("ysnContract", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnysnContract);
                this.columnstrWarehouseID = new global::System.Data.DataColumn("strWarehouseID", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnstrWarehouseID);
                this.columnysnShowAmount = new global::System.Data.DataColumn("ysnShowAmount", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnysnShowAmount);
                this.columnysnSerialized = new global::System.Data.DataColumn("ysnSerialized", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnysnSerialized);
                this.columnlngSEID = new global::System.Data.DataColumn("lngSEID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnlngSEID);
                this.columnCategory = new global::System.Data.DataColumn("Category", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCategory);
                this.columndblCost = new global::System.Data.DataColumn("dblCost", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndblCost);
                this.columnNumberTechs = new global::System.Data.DataColumn("NumberTechs", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNumberTechs);
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class tblMiscellaneousDataTable : global::System.Data.TypedTableBase<tblMiscellaneousRow> {
            
            private global::System.Data.DataColumn columnAgingDate;
            
            private global::System.Data.DataColumn columnStartDate;
            
            private global::System.Data.DataColumn columnEndDate;
            
            private global::System.Data.DataColumn columnLaborBurden;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public tblMiscellaneousDataTable() {
                this.TableName = "tblMiscellaneous";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void AddtblMiscellaneousRow(tblMiscellaneousRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public tblMiscellaneousRow NewtblMiscellaneousRow() {
                return ((tblMiscellaneousRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new tblMiscellaneousRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(tblMiscellaneousRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            private void InitClass() {
                this.columnAgingDate = new global::System.Data.DataColumn("AgingDate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAgingDate);
                this.columnStartDate = new global::System.Data.DataColumn("StartDate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnStartDate);
                this.columnEndDate = new global::System.Data.DataColumn("EndDate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEndDate);
                this.columnLaborBurden = new global::System.Data.DataColumn("LaborBurden", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLaborBurden);
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class tblServiceTaskRow : global::System.Data.DataRow {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal tblServiceTaskRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class tblServiceRequestRow : global::System.Data.DataRow {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal tblServiceRequestRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class tblCustomersRow : global::System.Data.DataRow {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal tblCustomersRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class tblServiceTaskTechRow : global::System.Data.DataRow {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal tblServiceTaskTechRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class GroupingRow : global::System.Data.DataRow {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal GroupingRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class tblProvidersRow : global::System.Data.DataRow {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal tblProvidersRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class tblInvoiceRow : global::System.Data.DataRow {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal tblInvoiceRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class tblInvoiceLineItemRow : global::System.Data.DataRow {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal tblInvoiceLineItemRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class tblMiscellaneousRow : global::System.Data.DataRow {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal tblMiscellaneousRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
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
