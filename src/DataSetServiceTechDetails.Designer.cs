namespace ZenriLia {
    
    public partial class DataSetServiceTechDetails : global::System.Data.DataSet {
        private tblServiceRequestDataTable tabletblServiceRequest;
        
        private tblServiceTaskDataTable tabletblServiceTask;
        
        private tblServiceTaskTechDataTable tabletblServiceTaskTech;
        
        private tblServiceTaskTravelDataTable tabletblServiceTaskTravel;
        
        private tblServiceTaskLabourDataTable tabletblServiceTaskLabour;
        
        private tblCustomersDataTable tabletblCustomers;
        
        private tblServiceEquipmentDataTable tabletblServiceEquipment;
        
        private tblProvidersDataTable tabletblProviders;
        
        private tblPartsDataTable tabletblParts;
        
        private tblMiscellaneousDataTable tabletblMiscellaneous;
        
        private tblDetailsDataTable tabletblDetails;
        
        private tblTechTimesSummaryDataTable tabletblTechTimesSummary;
        
        private tblPartsNeededDataTable tabletblPartsNeeded;
        
        private tblTaskWeightKitsDataTable tabletblTaskWeightKits;
        
        private tblTaskMCMNDataTable tabletblTaskMCMN;
        
        private GroupingDataTable tableGrouping;
        
        private tblTechTimeOffDaysDataTable tabletblTechTimeOffDays;
        
        private tblDataDataTable tabletblData;
        
        private global::System.Data.DataRelation relationrelServiceRequestTask;
        
        private global::System.Data.DataRelation relationrelServiceTaskEquipment;
        
        private global::System.Data.DataRelation relationrelServiceTaskTech1;
        
        private global::System.Data.DataRelation relationrelServiceTaskTechTravel1;
        
        private global::System.Data.DataRelation relationrelServiceTaskTechLabour1;
        
        private global::System.Data.DataRelation relationrelServiceRequestCustomerBillTo;
        
        private global::System.Data.DataRelation relationrelServiceRequestCustomerShipTo;
        
        private global::System.Data.DataRelation relationtblServiceTask_tblParts;
        
        private global::System.Data.DataRelation relationReverse_tblServiceTask_tblServiceRequest;
        
        private global::System.Data.DataRelation relationReverse_tblServiceRequest_tblCustomersBillTo;
        
        private global::System.Data.DataRelation relationReverse_tblServiceTaskTech_tblProviders;
        
        private global::System.Data.DataRelation relationReverse_tblServiceTaskTech_tblServiceTask;
        
        private global::System.Data.DataRelation relationtblCustomers_tblDetails;
        
        private global::System.Data.DataRelation relationtblServiceEquipment_tblDetails;
        
        private global::System.Data.DataRelation relationtblServiceTaskTech_tblTechTimesSummary;
        
        private global::System.Data.DataRelation relationReverse_tblServiceTask_tblServiceEquipment;
        
        private global::System.Data.DataRelation relationrelServiceTaskTech2;
        
        private global::System.Data.DataRelation relationReverse_tblServiceRequest_tblCustomersShipTo;
        
        private global::System.Data.DataRelation relationtblServiceTask_tblPartsNeeded;
        
        private global::System.Data.DataRelation relationtblServiceTask_tblTaskWeightKits;
        
        private global::System.Data.DataRelation relationtblTaskWeightKits_tblServiceTask;
        
        private global::System.Data.DataRelation relationtblTaskWeightKits_tblServiceEquipment;
        
        private global::System.Data.DataRelation relationtblServiceEquipment_tblTaskWeightKits;
        
        private global::System.Data.DataRelation relationtblServiceTaskLabour_tblServiceTaskTech;
        
        private global::System.Data.DataRelation relationtblServiceEquipment_tblCustomers;
        
        private global::System.Data.DataRelation relationtblCustomers_tblServiceEquipment;
        
        private global::System.Data.DataRelation relationtblCustomers_tblServiceTask;
        
        private global::System.Data.DataRelation relationtblServiceTask_tblCustomers;
        
        private global::System.Data.DataRelation relationtblTaskMCMN_tblServiceEquipment;
        
        private global::System.Data.DataRelation relationtblTaskMCMN_tblServiceTask;
        
        private global::System.Data.DataRelation relationGrouping_tblServiceTask;
        
        private global::System.Data.DataRelation relationGrouping_tblServiceTaskTech;
        
        private global::System.Data.DataRelation relationGrouping_tblTechTimesSummary;
        
        private global::System.Data.DataRelation relationtblProviders_tblData;
        
        private global::System.Data.DataRelation relationGrouping_tblProviders;
        
        private global::System.Data.DataRelation relationtblPartsNeeded_tblServiceTask;
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        public DataSetServiceTechDetails() {
            this.BeginInit();
            this.InitClass();
            global::System.ComponentModel.CollectionChangeEventHandler schemaChangedHandler = new global::System.ComponentModel.CollectionChangeEventHandler(this.SchemaChanged);
            base.Tables.CollectionChanged += schemaChangedHandler;
            base.Relations.CollectionChanged += schemaChangedHandler;
            this.EndInit();
            this.InitExpressions();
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
        public tblServiceTaskDataTable tblServiceTask {
            get {
                return this.tabletblServiceTask;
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
        public tblServiceTaskTravelDataTable tblServiceTaskTravel {
            get {
                return this.tabletblServiceTaskTravel;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public tblServiceTaskLabourDataTable tblServiceTaskLabour {
            get {
                return this.tabletblServiceTaskLabour;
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
        public tblServiceEquipmentDataTable tblServiceEquipment {
            get {
                return this.tabletblServiceEquipment;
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
        public tblPartsDataTable tblParts {
            get {
                return this.tabletblParts;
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
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public tblDetailsDataTable tblDetails {
            get {
                return this.tabletblDetails;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public tblTechTimesSummaryDataTable tblTechTimesSummary {
            get {
                return this.tabletblTechTimesSummary;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public tblPartsNeededDataTable tblPartsNeeded {
            get {
                return this.tabletblPartsNeeded;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public tblTaskWeightKitsDataTable tblTaskWeightKits {
            get {
                return this.tabletblTaskWeightKits;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public tblTaskMCMNDataTable tblTaskMCMN {
            get {
                return this.tabletblTaskMCMN;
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
        public tblTechTimeOffDaysDataTable tblTechTimeOffDays {
            get {
                return this.tabletblTechTimeOffDays;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public tblDataDataTable tblData {
            get {
                return this.tabletblData;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        protected override global::System.Xml.Schema.XmlSchema GetSchemaSerializable() {
            global::System.IO.MemoryStream stream = new global::System.IO.MemoryStream();
            this.WriteXmlSchema(new global::System.Xml.XmlTextWriter(stream, null));
            stream.Position = 0;
            return global::System.Xml.Schema.XmlSchema.Read(new global::System.Xml.XmlTextReader(stream), null);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        internal void InitVars() {
            this.InitVars(true);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        internal void InitVars(bool initTable) {
            this.tabletblServiceRequest = ((tblServiceRequestDataTable)(base.Tables["tblServiceRequest"]));
            if ((initTable == true)) {
                if ((this.tabletblServiceRequest != null)) {
                    this.tabletblServiceRequest.InitVars();
                }
            }
            this.tabletblServiceTask = ((tblServiceTaskDataTable)(base.Tables["tblServiceTask"]));
            if ((initTable == true)) {
                if ((this.tabletblServiceTask != null)) {
                    this.tabletblServiceTask.InitVars();
                }
            }
            this.tabletblServiceTaskTech = ((tblServiceTaskTechDataTable)(base.Tables["tblServiceTaskTech"]));
            if ((initTable == true)) {
                if ((this.tabletblServiceTaskTech != null)) {
                    this.tabletblServiceTaskTech.InitVars();
                }
            }
            this.tabletblServiceTaskTravel = ((tblServiceTaskTravelDataTable)(base.Tables["tblServiceTaskTravel"]));
            if ((initTable == true)) {
                if ((this.tabletblServiceTaskTravel != null)) {
                    this.tabletblServiceTaskTravel.InitVars();
                }
            }
            this.tabletblServiceTaskLabour = ((tblServiceTaskLabourDataTable)(base.Tables["tblServiceTaskLabour"]));
            if ((initTable == true)) {
                if ((this.tabletblServiceTaskLabour != null)) {
                    this.tabletblServiceTaskLabour.InitVars();
                }
            }
            this.tabletblCustomers = ((tblCustomersDataTable)(base.Tables["tblCustomers"]));
            if ((initTable == true)) {
                if ((this.tabletblCustomers != null)) {
                    this.tabletblCustomers.InitVars();
                }
            }
            this.tabletblServiceEquipment = ((tblServiceEquipmentDataTable)(base.Tables["tblServiceEquipment"]));
            if ((initTable == true)) {
                if ((this.tabletblServiceEquipment != null)) {
                    this.tabletblServiceEquipment.InitVars();
                }
            }
            this.tabletblProviders = ((tblProvidersDataTable)(base.Tables["tblProviders"]));
            if ((initTable == true)) {
                if ((this.tabletblProviders != null)) {
                    this.tabletblProviders.InitVars();
                }
            }
            this.tabletblParts = ((tblPartsDataTable)(base.Tables["tblParts"]));
            if ((initTable == true)) {
                if ((this.tabletblParts != null)) {
                    this.tabletblParts.InitVars();
                }
            }
            this.tabletblMiscellaneous = ((tblMiscellaneousDataTable)(base.Tables["tblMiscellaneous"]));
            if ((initTable == true)) {
                if ((this.tabletblMiscellaneous != null)) {
                    this.tabletblMiscellaneous.InitVars();
                }
            }
            this.tabletblDetails = ((tblDetailsDataTable)(base.Tables["tblDetails"]));
            if ((initTable == true)) {
                if ((this.tabletblDetails != null)) {
                    this.tabletblDetails.InitVars();
                }
            }
            this.tabletblTechTimesSummary = ((tblTechTimesSummaryDataTable)(base.Tables["tblTechTimesSummary"]));
            if ((initTable == true)) {
                if ((this.tabletblTechTimesSummary != null)) {
                    this.tabletblTechTimesSummary.InitVars();
                }
            }
            this.tabletblPartsNeeded = ((tblPartsNeededDataTable)(base.Tables["tblPartsNeeded"]));
            if ((initTable == true)) {
                if ((this.tabletblPartsNeeded != null)) {
                    this.tabletblPartsNeeded.InitVars();
                }
            }
            this.tabletblTaskWeightKits = ((tblTaskWeightKitsDataTable)(base.Tables["tblTaskWeightKits"]));
            if ((initTable == true)) {
                if ((this.tabletblTaskWeightKits != null)) {
                    this.tabletblTaskWeightKits.InitVars();
                }
            }
            this.tabletblTaskMCMN = ((tblTaskMCMNDataTable)(base.Tables["tblTaskMCMN"]));
            if ((initTable == true)) {
                if ((this.tabletblTaskMCMN != null)) {
                    this.tabletblTaskMCMN.InitVars();
                }
            }
            this.tableGrouping = ((GroupingDataTable)(base.Tables["Grouping"]));
            if ((initTable == true)) {
                if ((this.tableGrouping != null)) {
                    this.tableGrouping.InitVars();
                }
            }
            this.tabletblTechTimeOffDays = ((tblTechTimeOffDaysDataTable)(base.Tables["tblTechTimeOffDays"]));
            if ((initTable == true)) {
                if ((this.tabletblTechTimeOffDays != null)) {
                    this.tabletblTechTimeOffDays.InitVars();
                }
            }
            this.tabletblData = ((tblDataDataTable)(base.Tables["tblData"]));
            if ((initTable == true)) {
                if ((this.tabletblData != null)) {
                    this.tabletblData.InitVars();
                }
            }
            this.relationrelServiceRequestTask = base.Relations["relServiceRequestTask"];
            this.relationrelServiceTaskEquipment = base.Relations["relServiceTaskEquipment"];
            this.relationrelServiceTaskTech1 = base.Relations["relServiceTaskTech1"];
            this.relationrelServiceTaskTechTravel1 = base.Relations["relServiceTaskTechTravel1"];
            this.relationrelServiceTaskTechLabour1 = base.Relations["relServiceTaskTechLabour1"];
            this.relationrelServiceRequestCustomerBillTo = base.Relations["relServiceRequestCustomerBillTo"];
            this.relationrelServiceRequestCustomerShipTo = base.Relations["relServiceRequestCustomerShipTo"];
            this.relationtblServiceTask_tblParts = base.Relations["tblServiceTask_tblParts"];
            this.relationReverse_tblServiceTask_tblServiceRequest = base.Relations["Reverse_tblServiceTask_tblServiceRequest"];
            this.relationReverse_tblServiceRequest_tblCustomersBillTo = base.Relations["Reverse_tblServiceRequest_tblCustomersBillTo"];
            this.relationReverse_tblServiceTaskTech_tblProviders = base.Relations["Reverse_tblServiceTaskTech_tblProviders"];
            this.relationReverse_tblServiceTaskTech_tblServiceTask = base.Relations["Reverse_tblServiceTaskTech_tblServiceTask"];
            this.relationtblCustomers_tblDetails = base.Relations["tblCustomers_tblDetails"];
            this.relationtblServiceEquipment_tblDetails = base.Relations["tblServiceEquipment_tblDetails"];
            this.relationtblServiceTaskTech_tblTechTimesSummary = base.Relations["tblServiceTaskTech_tblTechTimesSummary"];
            this.relationReverse_tblServiceTask_tblServiceEquipment = base.Relations["Reverse_tblServiceTask_tblServiceEquipment"];
            this.relationrelServiceTaskTech2 = base.Relations["relServiceTaskTech2"];
            this.relationReverse_tblServiceRequest_tblCustomersShipTo = base.Relations["Reverse_tblServiceRequest_tblCustomersShipTo"];
            this.relationtblServiceTask_tblPartsNeeded = base.Relations["tblServiceTask_tblPartsNeeded"];
            this.relationtblServiceTask_tblTaskWeightKits = base.Relations["tblServiceTask_tblTaskWeightKits"];
            this.relationtblTaskWeightKits_tblServiceTask = base.Relations["tblTaskWeightKits_tblServiceTask"];
            this.relationtblTaskWeightKits_tblServiceEquipment = base.Relations["tblTaskWeightKits_tblServiceEquipment"];
            this.relationtblServiceEquipment_tblTaskWeightKits = base.Relations["tblServiceEquipment_tblTaskWeightKits"];
            this.relationtblServiceTaskLabour_tblServiceTaskTech = base.Relations["tblServiceTaskLabour_tblServiceTaskTech"];
            this.relationtblServiceEquipment_tblCustomers = base.Relations["tblServiceEquipment_tblCustomers"];
            this.relationtblCustomers_tblServiceEquipment = base.Relations["tblCustomers_tblServiceEquipment"];
            this.relationtblCustomers_tblServiceTask = base.Relations["tblCustomers_tblServiceTask"];
            this.relationtblServiceTask_tblCustomers = base.Relations["tblServiceTask_tblCustomers"];
            this.relationtblTaskMCMN_tblServiceEquipment = base.Relations["tblTaskMCMN_tblServiceEquipment"];
            this.relationtblTaskMCMN_tblServiceTask = base.Relations["tblTaskMCMN_tblServiceTask"];
            this.relationGrouping_tblServiceTask = base.Relations["Grouping_tblServiceTask"];
            this.relationGrouping_tblServiceTaskTech = base.Relations["Grouping_tblServiceTaskTech"];
            this.relationGrouping_tblTechTimesSummary = base.Relations["Grouping_tblTechTimesSummary"];
            this.relationtblProviders_tblData = base.Relations["tblProviders_tblData"];
            this.relationGrouping_tblProviders = base.Relations["Grouping_tblProviders"];
            this.relationtblPartsNeeded_tblServiceTask = base.Relations["tblPartsNeeded_tblServiceTask"];
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        private void InitClass() {
            this.DataSetName = "DataSetServiceTechDetails";
            this.Prefix = "";
            this.Namespace = "http://tempuri.org/DataSetServiceTechDetails.xsd";
            this.EnforceConstraints = true;
            this.SchemaSerializationMode = global::System.Data.SchemaSerializationMode.IncludeSchema;
            this.tabletblServiceRequest = new tblServiceRequestDataTable();
            base.Tables.Add(this.tabletblServiceRequest);
            this.tabletblServiceTask = new tblServiceTaskDataTable();
            base.Tables.Add(this.tabletblServiceTask);
            this.tabletblServiceTaskTech = new tblServiceTaskTechDataTable();
            base.Tables.Add(this.tabletblServiceTaskTech);
            this.tabletblServiceTaskTravel = new tblServiceTaskTravelDataTable();
            base.Tables.Add(this.tabletblServiceTaskTravel);
            this.tabletblServiceTaskLabour = new tblServiceTaskLabourDataTable();
            base.Tables.Add(this.tabletblServiceTaskLabour);
            this.tabletblCustomers = new tblCustomersDataTable();
            base.Tables.Add(this.tabletblCustomers);
            this.tabletblServiceEquipment = new tblServiceEquipmentDataTable();
            base.Tables.Add(this.tabletblServiceEquipment);
            this.tabletblProviders = new tblProvidersDataTable();
            base.Tables.Add(this.tabletblProviders);
            this.tabletblParts = new tblPartsDataTable(false);
            base.Tables.Add(this.tabletblParts);
            this.tabletblMiscellaneous = new tblMiscellaneousDataTable();
            base.Tables.Add(this.tabletblMiscellaneous);
            this.tabletblDetails = new tblDetailsDataTable();
            base.Tables.Add(this.tabletblDetails);
            this.tabletblTechTimesSummary = new tblTechTimesSummaryDataTable();
            base.Tables.Add(this.tabletblTechTimesSummary);
            this.tabletblPartsNeeded = new tblPartsNeededDataTable();
            base.Tables.Add(this.tabletblPartsNeeded);
            this.tabletblTaskWeightKits = new tblTaskWeightKitsDataTable();
            base.Tables.Add(this.tabletblTaskWeightKits);
            this.tabletblTaskMCMN = new tblTaskMCMNDataTable();
            base.Tables.Add(this.tabletblTaskMCMN);
            this.tableGrouping = new GroupingDataTable();
            base.Tables.Add(this.tableGrouping);
            this.tabletblTechTimeOffDays = new tblTechTimeOffDaysDataTable();
            base.Tables.Add(this.tabletblTechTimeOffDays);
            this.tabletblData = new tblDataDataTable();
            base.Tables.Add(this.tabletblData);
            this.relationrelServiceRequestTask = new global::System.Data.DataRelation("relServiceRequestTask", new global::System.Data.DataColumn[] {
                            this.tabletblServiceRequest.lngServiceRequestIDColumn}, new global::System.Data.DataColumn[] {
                            this.tabletblServiceTask.lngServiceRequestIDColumn}, false);
            this.Relations.Add(this.relationrelServiceRequestTask);
            this.relationrelServiceTaskEquipment = new global::System.Data.DataRelation("relServiceTaskEquipment", new global::System.Data.DataColumn[] {
                            this.tabletblServiceEquipment.lngSEIDColumn}, new global::System.Data.DataColumn[] {
                            this.tabletblServiceTask.lngSEIDColumn}, false);
            this.Relations.Add(this.relationrelServiceTaskEquipment);
            this.relationrelServiceTaskTech1 = new global::System.Data.DataRelation("relServiceTaskTech1", new global::System.Data.DataColumn[] {
                            this.tabletblServiceTask.lngServiceTaskIDColumn}, new global::System.Data.DataColumn[] {
                            this.tabletblServiceTaskTech.lngServiceTaskIDColumn}, false);
            this.Relations.Add(this.relationrelServiceTaskTech1);
            this.relationrelServiceTaskTechTravel1 = new global::System.Data.DataRelation("relServiceTaskTechTravel1", new global::System.Data.DataColumn[] {
                            this.tabletblServiceTaskTech.lngServiceTaskTechIDColumn}, new global::System.Data.DataColumn[] {
                            this.tabletblServiceTaskTravel.lngServiceTaskTechIDColumn}, false);
            this.Relations.Add(this.relationrelServiceTaskTechTravel1);
            this.relationrelServiceTaskTechLabour1 = new global::System.Data.DataRelation("relServiceTaskTechLabour1", new global::System.Data.DataColumn[] {
                            this.tabletblServiceTaskTech.lngServiceTaskTechIDColumn}, new global::System.Data.DataColumn[] {
                            this.tabletblServiceTaskLabour.lngServiceTaskTechIDColumn}, false);
            this.Relations.Add(this.relationrelServiceTaskTechLabour1);
            this.relationrelServiceRequestCustomerBillTo = new global::System.Data.DataRelation("relServiceRequestCustomerBillTo", new global::System.Data.DataColumn[] {
                            this.tabletblCustomers.CustomerIDColumn}, new global::System.Data.DataColumn[] {
                            this.tabletblServiceRequest.strBillToColumn}, false);
            this.Relations.Add(this.relationrelServiceRequestCustomerBillTo);
            this.relationrelServiceRequestCustomerShipTo = new global::System.Data.DataRelation("relServiceRequestCustomerShipTo", new global::System.Data.DataColumn[] {
                            this.tabletblCustomers.CustomerIDColumn}, new global::System.Data.DataColumn[] {
                            this.tabletblServiceRequest.strShipToColumn}, false);
            this.Relations.Add(this.relationrelServiceRequestCustomerShipTo);
            this.relationtblServiceTask_tblParts = new global::System.Data.DataRelation("tblServiceTask_tblParts", new global::System.Data.DataColumn[] {
                            this.tabletblServiceTask.lngServiceTaskIDColumn}, new global::System.Data.DataColumn[] {
                            this.tabletblParts.TaskIDColumn}, false);
            this.Relations.Add(this.relationtblServiceTask_tblParts);
            this.relationReverse_tblServiceTask_tblServiceRequest = new global::System.Data.DataRelation("Reverse_tblServiceTask_tblServiceRequest", new global::System.Data.DataColumn[] {
                            this.tabletblServiceTask.lngServiceRequestIDColumn}, new global::System.Data.DataColumn[] {
                            this.tabletblServiceRequest.lngServiceRequestIDColumn}, false);
            this.Relations.Add(this.relationReverse_tblServiceTask_tblServiceRequest);
            this.relationReverse_tblServiceRequest_tblCustomersBillTo = new global::System.Data.DataRelation("Reverse_tblServiceRequest_tblCustomersBillTo", new global::System.Data.DataColumn[] {
                            this.tabletblServiceRequest.strBillToColumn}, new global::System.Data.DataColumn[] {
                            this.tabletblCustomers.CustomerIDColumn}, false);
            this.Relations.Add(this.relationReverse_tblServiceRequest_tblCustomersBillTo);
            this.relationReverse_tblServiceTaskTech_tblProviders = new global::System.Data.DataRelation("Reverse_tblServiceTaskTech_tblProviders", new global::System.Data.DataColumn[] {
                            this.tabletblServiceTaskTech.strProviderIDColumn}, new global::System.Data.DataColumn[] {
                            this.tabletblProviders.ProviderIDColumn}, false);
            this.Relations.Add(this.relationReverse_tblServiceTaskTech_tblProviders);
            this.relationReverse_tblServiceTaskTech_tblServiceTask = new global::System.Data.DataRelation("Reverse_tblServiceTaskTech_tblServiceTask", new global::System.Data.DataColumn[] {
                            this.tabletblServiceTaskTech.lngServiceTaskIDColumn}, new global::System.Data.DataColumn[] {
                            this.tabletblServiceTask.lngServiceTaskIDColumn}, false);
            this.Relations.Add(this.relationReverse_tblServiceTaskTech_tblServiceTask);
            this.relationtblCustomers_tblDetails = new global::System.Data.DataRelation("tblCustomers_tblDetails", new global::System.Data.DataColumn[] {
                            this.tabletblCustomers.CustomerIDColumn}, new global::System.Data.DataColumn[] {
                            this.tabletblDetails.sCustomerIDColumn}, false);
            this.Relations.Add(this.relationtblCustomers_tblDetails);
            this.relationtblServiceEquipment_tblDetails = new global::System.Data.DataRelation("tblServiceEquipment_tblDetails", new global::System.Data.DataColumn[] {
                            this.tabletblServiceEquipment.lngSEIDColumn}, new global::System.Data.DataColumn[] {
                            this.tabletblDetails.lngSEIDColumn}, false);
            this.Relations.Add(this.relationtblServiceEquipment_tblDetails);
            this.relationtblServiceTaskTech_tblTechTimesSummary = new global::System.Data.DataRelation("tblServiceTaskTech_tblTechTimesSummary", new global::System.Data.DataColumn[] {
                            this.tabletblServiceTaskTech.lngServiceTaskTechIDColumn}, new global::System.Data.DataColumn[] {
                            this.tabletblTechTimesSummary.lngServiceTaskTechIDColumn}, false);
            this.Relations.Add(this.relationtblServiceTaskTech_tblTechTimesSummary);
            this.relationReverse_tblServiceTask_tblServiceEquipment = new global::System.Data.DataRelation("Reverse_tblServiceTask_tblServiceEquipment", new global::System.Data.DataColumn[] {
                            this.tabletblServiceTask.lngSEIDColumn}, new global::System.Data.DataColumn[] {
                            this.tabletblServiceEquipment.lngSEIDColumn}, false);
            this.Relations.Add(this.relationReverse_tblServiceTask_tblServiceEquipment);
            this.relationrelServiceTaskTech2 = new global::System.Data.DataRelation("relServiceTaskTech2", new global::System.Data.DataColumn[] {
                            this.tabletblProviders.ProviderIDColumn}, new global::System.Data.DataColumn[] {
                            this.tabletblServiceTaskTech.strProviderIDColumn}, false);
            this.Relations.Add(this.relationrelServiceTaskTech2);
            this.relationReverse_tblServiceRequest_tblCustomersShipTo = new global::System.Data.DataRelation("Reverse_tblServiceRequest_tblCustomersShipTo", new global::System.Data.DataColumn[] {
                            this.tabletblServiceRequest.strShipToColumn}, new global::System.Data.DataColumn[] {
                            this.tabletblCustomers.CustomerIDColumn}, false);
            this.Relations.Add(this.relationReverse_tblServiceRequest_tblCustomersShipTo);
            this.relationtblServiceTask_tblPartsNeeded = new global::System.Data.DataRelation("tblServiceTask_tblPartsNeeded", new global::System.Data.DataColumn[] {
                            this.tabletblServiceTask.lngServiceTaskIDColumn}, new global::System.Data.DataColumn[] {
                            this.tabletblPartsNeeded.TaskIDColumn}, false);
            this.Relations.Add(this.relationtblServiceTask_tblPartsNeeded);
            this.relationtblServiceTask_tblTaskWeightKits = new global::System.Data.DataRelation("tblServiceTask_tblTaskWeightKits", new global::System.Data.DataColumn[] {
                            this.tabletblServiceTask.lngServiceTaskIDColumn}, new global::System.Data.DataColumn[] {
                            this.tabletblTaskWeightKits.TaskIDColumn}, false);
            this.Relations.Add(this.relationtblServiceTask_tblTaskWeightKits);
            this.relationtblTaskWeightKits_tblServiceTask = new global::System.Data.DataRelation("tblTaskWeightKits_tblServiceTask", new global::System.Data.DataColumn[] {
                            this.tabletblTaskWeightKits.TaskIDColumn}, new global::System.Data.DataColumn[] {
                            this.tabletblServiceTask.lngServiceTaskIDColumn}, false);
            this.Relations.Add(this.relationtblTaskWeightKits_tblServiceTask);
            this.relationtblTaskWeightKits_tblServiceEquipment = new global::System.Data.DataRelation("tblTaskWeightKits_tblServiceEquipment", new global::System.Data.DataColumn[] {
                            this.tabletblTaskWeightKits.lngSEIDColumn}, new global::System.Data.DataColumn[] {
                            this.tabletblServiceEquipment.lngSEIDColumn}, false);
            this.Relations.Add(this.relationtblTaskWeightKits_tblServiceEquipment);
            this.relationtblServiceEquipment_tblTaskWeightKits = new global::System.Data.DataRelation("tblServiceEquipment_tblTaskWeightKits", new global::System.Data.DataColumn[] {
                            this.tabletblServiceEquipment.lngSEIDColumn}, new global::System.Data.DataColumn[] {
                            this.tabletblTaskWeightKits.lngSEIDColumn}, false);
            this.Relations.Add(this.relationtblServiceEquipment_tblTaskWeightKits);
            this.relationtblServiceTaskLabour_tblServiceTaskTech = new global::System.Data.DataRelation("tblServiceTaskLabour_tblServiceTaskTech", new global::System.Data.DataColumn[] {
                            this.tabletblServiceTaskLabour.lngServiceTaskTechIDColumn}, new global::System.Data.DataColumn[] {
                            this.tabletblServiceTaskTech.lngServiceTaskTechIDColumn}, false);
            this.Relations.Add(this.relationtblServiceTaskLabour_tblServiceTaskTech);
            this.relationtblServiceEquipment_tblCustomers = new global::System.Data.DataRelation("tblServiceEquipment_tblCustomers", new global::System.Data.DataColumn[] {
                            this.tabletblServiceEquipment.strCustomerIDColumn}, new global::System.Data.DataColumn[] {
                            this.tabletblCustomers.CustomerIDColumn}, false);
            this.Relations.Add(this.relationtblServiceEquipment_tblCustomers);
            this.relationtblCustomers_tblServiceEquipment = new global::System.Data.DataRelation("tblCustomers_tblServiceEquipment", new global::System.Data.DataColumn[] {
                            this.tabletblCustomers.CustomerIDColumn}, new global::System.Data.DataColumn[] {
                            this.tabletblServiceEquipment.strCustomerIDColumn}, false);
            this.Relations.Add(this.relationtblCustomers_tblServiceEquipment);
            this.relationtblCustomers_tblServiceTask = new global::System.Data.DataRelation("tblCustomers_tblServiceTask", new global::System.Data.DataColumn[] {
                            this.tabletblCustomers.CustomerIDColumn}, new global::System.Data.DataColumn[] {
                            this.tabletblServiceTask.CustomerIDColumn}, false);
            this.Relations.Add(this.relationtblCustomers_tblServiceTask);
            this.relationtblServiceTask_tblCustomers = new global::System.Data.DataRelation("tblServiceTask_tblCustomers", new global::System.Data.DataColumn[] {
                            this.tabletblServiceTask.CustomerIDColumn}, new global::System.Data.DataColumn[] {
                            this.tabletblCustomers.CustomerIDColumn}, false);
            this.Relations.Add(this.relationtblServiceTask_tblCustomers);
            this.relationtblTaskMCMN_tblServiceEquipment = new global::System.Data.DataRelation("tblTaskMCMN_tblServiceEquipment", new global::System.Data.DataColumn[] {
                            this.tabletblTaskMCMN.lngMCMNIDColumn}, new global::System.Data.DataColumn[] {
                            this.tabletblServiceEquipment.lngMCMNIDColumn}, false);
            this.Relations.Add(this.relationtblTaskMCMN_tblServiceEquipment);
            this.relationtblTaskMCMN_tblServiceTask = new global::System.Data.DataRelation("tblTaskMCMN_tblServiceTask", new global::System.Data.DataColumn[] {
                            this.tabletblTaskMCMN.lngResolutionCodeIDColumn,
                            this.tabletblTaskMCMN.strModelClassNumberColumn}, new global::System.Data.DataColumn[] {
                            this.tabletblServiceTask.lngResolutionCodeIDColumn,
                            this.tabletblServiceTask.sText1Column}, false);
            this.Relations.Add(this.relationtblTaskMCMN_tblServiceTask);
            this.relationGrouping_tblServiceTask = new global::System.Data.DataRelation("Grouping_tblServiceTask", new global::System.Data.DataColumn[] {
                            this.tableGrouping.TaskIDColumn}, new global::System.Data.DataColumn[] {
                            this.tabletblServiceTask.lngServiceTaskIDColumn}, false);
            this.Relations.Add(this.relationGrouping_tblServiceTask);
            this.relationGrouping_tblServiceTaskTech = new global::System.Data.DataRelation("Grouping_tblServiceTaskTech", new global::System.Data.DataColumn[] {
                            this.tableGrouping.lngServiceTaskTechIDColumn}, new global::System.Data.DataColumn[] {
                            this.tabletblServiceTaskTech.lngServiceTaskTechIDColumn}, false);
            this.Relations.Add(this.relationGrouping_tblServiceTaskTech);
            this.relationGrouping_tblTechTimesSummary = new global::System.Data.DataRelation("Grouping_tblTechTimesSummary", new global::System.Data.DataColumn[] {
                            this.tableGrouping.lngServiceTaskTechIDColumn}, new global::System.Data.DataColumn[] {
                            this.tabletblTechTimesSummary.lngServiceTaskTechIDColumn}, false);
            this.Relations.Add(this.relationGrouping_tblTechTimesSummary);
            this.relationtblProviders_tblData = new global::System.Data.DataRelation("tblProviders_tblData", new global::System.Data.DataColumn[] {
                            this.tabletblProviders.ProviderIDColumn}, new global::System.Data.DataColumn[] {
                            this.tabletblData.ProviderIDColumn}, false);
            this.Relations.Add(this.relationtblProviders_tblData);
            this.relationGrouping_tblProviders = new global::System.Data.DataRelation("Grouping_tblProviders", new global::System.Data.DataColumn[] {
                            this.tableGrouping.ProviderIDColumn}, new global::System.Data.DataColumn[] {
                            this.tabletblProviders.ProviderIDColumn}, false);
            this.Relations.Add(this.relationGrouping_tblProviders);
            this.relationtblPartsNeeded_tblServiceTask = new global::System.Data.DataRelation("tblPartsNeeded_tblServiceTask", new global::System.Data.DataColumn[] {
                            this.tabletblPartsNeeded.TaskIDColumn}, new global::System.Data.DataColumn[] {
                            this.tabletblServiceTask.lngServiceTaskIDColumn}, false);
            this.Relations.Add(this.relationtblPartsNeeded_tblServiceTask);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        private bool ShouldSerializetblServiceRequest() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        private bool ShouldSerializetblServiceTask() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        private bool ShouldSerializetblServiceTaskTech() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        private bool ShouldSerializetblServiceTaskTravel() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        private bool ShouldSerializetblServiceTaskLabour() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        private bool ShouldSerializetblCustomers() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        private bool ShouldSerializetblServiceEquipment() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        private bool ShouldSerializetblProviders() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        private bool ShouldSerializetblParts() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        private bool ShouldSerializetblMiscellaneous() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        private bool ShouldSerializetblDetails() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        private bool ShouldSerializetblTechTimesSummary() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        private bool ShouldSerializetblPartsNeeded() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        private bool ShouldSerializetblTaskWeightKits() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        private bool ShouldSerializetblTaskMCMN() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        private bool ShouldSerializeGrouping() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        private bool ShouldSerializetblTechTimeOffDays() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        private bool ShouldSerializetblData() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        private void SchemaChanged(object sender, global::System.ComponentModel.CollectionChangeEventArgs e) {
            if ((e.Action == global::System.ComponentModel.CollectionChangeAction.Remove)) {
                this.InitVars();
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedDataSetSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
            DataSetServiceTechDetails ds = new DataSetServiceTechDetails();
            global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
            global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
            global::System.Xml.Schema.XmlSchemaAny any = new global::System.Xml.Schema.XmlSchemaAny();
            any.Namespace = ds.Namespace;
            sequence.Items.Add(any);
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
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        private void InitExpressions() {
            this.tblParts.AmountColumn.Expression = "dblQuantity * dblPriceConverted";
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        public partial class tblServiceRequestDataTable : global::System.Data.TypedTableBase<tblServiceRequestRow> {
            
            private global::System.Data.DataColumn columnlngServiceRequestID;
            private global::System.Data.DataColumn columnstrShipTo;
            private global::System.Data.DataColumn columnstrBillTo;
            private global::System.Data.DataColumn columndtmServiceRequestStartDate;
            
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
            public global::System.Data.DataColumn strShipToColumn {
                get {
                    return this.columnstrShipTo;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public global::System.Data.DataColumn strBillToColumn {
                get {
                    return this.columnstrBillTo;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public global::System.Data.DataColumn dtmServiceRequestStartDateColumn {
                get {
                    return this.columndtmServiceRequestStartDate;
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
            internal void InitVars() {
                this.columnlngServiceRequestID = base.Columns["lngServiceRequestID"];
                this.columnstrShipTo = base.Columns["strShipTo"];
                this.columnstrBillTo = base.Columns["strBillTo"];
                this.columndtmServiceRequestStartDate = base.Columns["dtmServiceRequestStartDate"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            private void InitClass() {
                // Rows are copied by position from the SELECT in ServiceCommon.doXML_withFilter, so the columns
                // up to Phone keep the query's order.
                this.columnlngServiceRequestID = new global::System.Data.DataColumn("lngServiceRequestID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnlngServiceRequestID);
                this.columnstrShipTo = new global::System.Data.DataColumn("strShipTo", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnstrShipTo);
                this.columnstrBillTo = new global::System.Data.DataColumn("strBillTo", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnstrBillTo);
                base.Columns.Add(new global::System.Data.DataColumn("lngRequesterID", typeof(int), null, global::System.Data.MappingType.Element));
                base.Columns.Add(new global::System.Data.DataColumn("lngServiceRequestTypeID", typeof(int), null, global::System.Data.MappingType.Element));
                this.columndtmServiceRequestStartDate = new global::System.Data.DataColumn("dtmServiceRequestStartDate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndtmServiceRequestStartDate);
                base.Columns.Add(new global::System.Data.DataColumn("dblServiceRequestStartTime", typeof(string), null, global::System.Data.MappingType.Element));
                base.Columns.Add(new global::System.Data.DataColumn("dtmServiceRequestEndDate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element));
                base.Columns.Add(new global::System.Data.DataColumn("dblServiceRequestEndTime", typeof(string), null, global::System.Data.MappingType.Element));
                base.Columns.Add(new global::System.Data.DataColumn("memDescription", typeof(string), null, global::System.Data.MappingType.Element));
                base.Columns.Add(new global::System.Data.DataColumn("memNextRequestComments", typeof(string), null, global::System.Data.MappingType.Element));
                base.Columns.Add(new global::System.Data.DataColumn("memLastRequestComments", typeof(string), null, global::System.Data.MappingType.Element));
                base.Columns.Add(new global::System.Data.DataColumn("ysnFollowUpRequired", typeof(bool), null, global::System.Data.MappingType.Element));
                base.Columns.Add(new global::System.Data.DataColumn("ysnFollowUpCompleted", typeof(bool), null, global::System.Data.MappingType.Element));
                base.Columns.Add(new global::System.Data.DataColumn("ysnOpen", typeof(bool), null, global::System.Data.MappingType.Element));
                base.Columns.Add(new global::System.Data.DataColumn("memNotes", typeof(string), null, global::System.Data.MappingType.Element));
                base.Columns.Add(new global::System.Data.DataColumn("strSalesOrderNumber", typeof(string), null, global::System.Data.MappingType.Element));
                base.Columns.Add(new global::System.Data.DataColumn("sOfflineReference", typeof(string), null, global::System.Data.MappingType.Element));
                base.Columns.Add(new global::System.Data.DataColumn("strServiceRequestID", typeof(string), null, global::System.Data.MappingType.Element));
                base.Columns.Add(new global::System.Data.DataColumn("strServiceCode", typeof(string), null, global::System.Data.MappingType.Element));
                base.Columns.Add(new global::System.Data.DataColumn("Name", typeof(string), null, global::System.Data.MappingType.Element));
                base.Columns.Add(new global::System.Data.DataColumn("strRequesterEmail", typeof(string), null, global::System.Data.MappingType.Element));
                base.Columns.Add(new global::System.Data.DataColumn("Phone", typeof(string), null, global::System.Data.MappingType.Element));
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnlngServiceRequestID}, true));
                this.columnlngServiceRequestID.AllowDBNull = false;
                this.columnlngServiceRequestID.Unique = true;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class tblServiceRequestRow : global::System.Data.DataRow {
            
            private tblServiceRequestDataTable tabletblServiceRequest;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal tblServiceRequestRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tabletblServiceRequest = ((tblServiceRequestDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public int lngServiceRequestID {
                get {
                    return ((int)(this[this.tabletblServiceRequest.lngServiceRequestIDColumn]));
                }
                set {
                    this[this.tabletblServiceRequest.lngServiceRequestIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public global::System.DateTime dtmServiceRequestStartDate {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tabletblServiceRequest.dtmServiceRequestStartDateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'dtmServiceRequestStartDate\' in table \'tblServiceRequest\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblServiceRequest.dtmServiceRequestStartDateColumn] = value;
                }
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        public partial class tblServiceTaskTechDataTable : global::System.Data.TypedTableBase<tblServiceTaskTechRow> {
            
            private global::System.Data.DataColumn columnlngServiceTaskTechID;
            private global::System.Data.DataColumn columnlngServiceTaskID;
            private global::System.Data.DataColumn columnstrProviderID;
            private global::System.Data.DataColumn columnintMileage;
            private global::System.Data.DataColumn columndblTechLaborHrs;
            private global::System.Data.DataColumn columndblTechTravelHrs;
            private global::System.Data.DataColumn columndblTravelLaborCharge;
            private global::System.Data.DataColumn columnJobAssignedTechCount;
            private global::System.Data.DataColumn columnTotalActualHrsJob;
            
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
            public global::System.Data.DataColumn lngServiceTaskTechIDColumn {
                get {
                    return this.columnlngServiceTaskTechID;
                }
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
            public global::System.Data.DataColumn strProviderIDColumn {
                get {
                    return this.columnstrProviderID;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public global::System.Data.DataColumn intMileageColumn {
                get {
                    return this.columnintMileage;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public global::System.Data.DataColumn dblTechLaborHrsColumn {
                get {
                    return this.columndblTechLaborHrs;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public global::System.Data.DataColumn dblTechTravelHrsColumn {
                get {
                    return this.columndblTechTravelHrs;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public global::System.Data.DataColumn dblTravelLaborChargeColumn {
                get {
                    return this.columndblTravelLaborCharge;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public global::System.Data.DataColumn JobAssignedTechCountColumn {
                get {
                    return this.columnJobAssignedTechCount;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public global::System.Data.DataColumn TotalActualHrsJobColumn {
                get {
                    return this.columnTotalActualHrsJob;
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
            public tblServiceTaskTechRow this[int index] {
                get {
                    return ((tblServiceTaskTechRow)(this.Rows[index]));
                }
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
            internal void InitVars() {
                this.columnlngServiceTaskTechID = base.Columns["lngServiceTaskTechID"];
                this.columnlngServiceTaskID = base.Columns["lngServiceTaskID"];
                this.columnstrProviderID = base.Columns["strProviderID"];
                this.columnintMileage = base.Columns["intMileage"];
                this.columndblTechLaborHrs = base.Columns["dblTechLaborHrs"];
                this.columndblTechTravelHrs = base.Columns["dblTechTravelHrs"];
                this.columndblTravelLaborCharge = base.Columns["dblTravelLaborCharge"];
                this.columnJobAssignedTechCount = base.Columns["JobAssignedTechCount"];
                this.columnTotalActualHrsJob = base.Columns["TotalActualHrsJob"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            private void InitClass() {
                // Rows are copied by position from the SELECT in ServiceCommon.doXML_withFilter, so the columns
                // up to ysnWebClosed keep the query's order; the three after them take the labour hours, the travel
                // hours and 0.
                this.columnlngServiceTaskTechID = new global::System.Data.DataColumn("lngServiceTaskTechID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnlngServiceTaskTechID);
                this.columnlngServiceTaskID = new global::System.Data.DataColumn("lngServiceTaskID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnlngServiceTaskID);
                this.columnstrProviderID = new global::System.Data.DataColumn("strProviderID", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnstrProviderID);
                base.Columns.Add(new global::System.Data.DataColumn("dtmAssignedDate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element));
                base.Columns.Add(new global::System.Data.DataColumn("dblAssignedTime", typeof(string), null, global::System.Data.MappingType.Element));
                base.Columns.Add(new global::System.Data.DataColumn("dtmLabourStartDate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element));
                base.Columns.Add(new global::System.Data.DataColumn("dblLabourStartTime", typeof(string), null, global::System.Data.MappingType.Element));
                base.Columns.Add(new global::System.Data.DataColumn("dtmTravelStartDate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element));
                base.Columns.Add(new global::System.Data.DataColumn("dblTravelStartTime", typeof(string), null, global::System.Data.MappingType.Element));
                base.Columns.Add(new global::System.Data.DataColumn("dtmLabourEndDate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element));
                base.Columns.Add(new global::System.Data.DataColumn("dblLabourEndTime", typeof(string), null, global::System.Data.MappingType.Element));
                base.Columns.Add(new global::System.Data.DataColumn("dtmTravelEndDate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element));
                base.Columns.Add(new global::System.Data.DataColumn("dblTravelEndTime", typeof(string), null, global::System.Data.MappingType.Element));
                base.Columns.Add(new global::System.Data.DataColumn("dblBilledLabourHours", typeof(double), null, global::System.Data.MappingType.Element));
                base.Columns.Add(new global::System.Data.DataColumn("dblBilledTravelHours", typeof(double), null, global::System.Data.MappingType.Element));
                base.Columns.Add(new global::System.Data.DataColumn("dblOverTimeTravelHours", typeof(double), null, global::System.Data.MappingType.Element));
                base.Columns.Add(new global::System.Data.DataColumn("dblOverTimeLabourHours", typeof(double), null, global::System.Data.MappingType.Element));
                this.columnintMileage = new global::System.Data.DataColumn("intMileage", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnintMileage);
                base.Columns.Add(new global::System.Data.DataColumn("ysnCalculateMileage", typeof(bool), null, global::System.Data.MappingType.Element));
                base.Columns.Add(new global::System.Data.DataColumn("ysnWebClosed", typeof(bool), null, global::System.Data.MappingType.Element));
                this.columndblTechLaborHrs = new global::System.Data.DataColumn("dblTechLaborHrs", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndblTechLaborHrs);
                this.columndblTechTravelHrs = new global::System.Data.DataColumn("dblTechTravelHrs", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndblTechTravelHrs);
                base.Columns.Add(new global::System.Data.DataColumn("dblCalculatedField", typeof(double), null, global::System.Data.MappingType.Element));
                base.Columns.Add(new global::System.Data.DataColumn("dblMileageCharge", typeof(double), null, global::System.Data.MappingType.Element));
                base.Columns.Add(new global::System.Data.DataColumn("DaysTechAvailable", typeof(double), null, global::System.Data.MappingType.Element));
                base.Columns.Add(new global::System.Data.DataColumn("PMPerformed", typeof(bool), null, global::System.Data.MappingType.Element));
                base.Columns.Add(new global::System.Data.DataColumn("LabourRate", typeof(string), null, global::System.Data.MappingType.Element));
                base.Columns.Add(new global::System.Data.DataColumn("TravelRate", typeof(string), null, global::System.Data.MappingType.Element));
                base.Columns.Add(new global::System.Data.DataColumn("TechResponseTime1", typeof(double), null, global::System.Data.MappingType.Element));
                base.Columns.Add(new global::System.Data.DataColumn("TechResponseTime2", typeof(double), null, global::System.Data.MappingType.Element));
                this.columndblTravelLaborCharge = new global::System.Data.DataColumn("dblTravelLaborCharge", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndblTravelLaborCharge);
                // Starts at 0: addValrolioCalculations treats 0 as "task not yet counted".
                this.columnJobAssignedTechCount = new global::System.Data.DataColumn("JobAssignedTechCount", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnJobAssignedTechCount);
                this.columnTotalActualHrsJob = new global::System.Data.DataColumn("TotalActualHrsJob", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTotalActualHrsJob);
                base.Columns.Add(new global::System.Data.DataColumn("TechPercentage", typeof(double), null, global::System.Data.MappingType.Element));
                this.columnJobAssignedTechCount.DefaultValue = ((int)(0));
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class tblServiceTaskTechRow : global::System.Data.DataRow {
            
            private tblServiceTaskTechDataTable tabletblServiceTaskTech;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal tblServiceTaskTechRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tabletblServiceTaskTech = ((tblServiceTaskTechDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public int lngServiceTaskTechID {
                get {
                    try {
                        return ((int)(this[this.tabletblServiceTaskTech.lngServiceTaskTechIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'lngServiceTaskTechID\' in table \'tblServiceTaskTech\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblServiceTaskTech.lngServiceTaskTechIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public int lngServiceTaskID {
                get {
                    try {
                        return ((int)(this[this.tabletblServiceTaskTech.lngServiceTaskIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'lngServiceTaskID\' in table \'tblServiceTaskTech\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblServiceTaskTech.lngServiceTaskIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public string strProviderID {
                get {
                    try {
                        return ((string)(this[this.tabletblServiceTaskTech.strProviderIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'strProviderID\' in table \'tblServiceTaskTech\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblServiceTaskTech.strProviderIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public int intMileage {
                get {
                    try {
                        return ((int)(this[this.tabletblServiceTaskTech.intMileageColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'intMileage\' in table \'tblServiceTaskTech\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblServiceTaskTech.intMileageColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public double dblTechLaborHrs {
                get {
                    try {
                        return ((double)(this[this.tabletblServiceTaskTech.dblTechLaborHrsColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'dblTechLaborHrs\' in table \'tblServiceTaskTech\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblServiceTaskTech.dblTechLaborHrsColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public double dblTechTravelHrs {
                get {
                    try {
                        return ((double)(this[this.tabletblServiceTaskTech.dblTechTravelHrsColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'dblTechTravelHrs\' in table \'tblServiceTaskTech\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblServiceTaskTech.dblTechTravelHrsColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public double dblTravelLaborCharge {
                get {
                    try {
                        return ((double)(this[this.tabletblServiceTaskTech.dblTravelLaborChargeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'dblTravelLaborCharge\' in table \'tblServiceTaskTech\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblServiceTaskTech.dblTravelLaborChargeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public int JobAssignedTechCount {
                get {
                    try {
                        return ((int)(this[this.tabletblServiceTaskTech.JobAssignedTechCountColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'JobAssignedTechCount\' in table \'tblServiceTaskTech\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblServiceTaskTech.JobAssignedTechCountColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public double TotalActualHrsJob {
                get {
                    try {
                        return ((double)(this[this.tabletblServiceTaskTech.TotalActualHrsJobColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'TotalActualHrsJob\' in table \'tblServiceTaskTech\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblServiceTaskTech.TotalActualHrsJobColumn] = value;
                }
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        public partial class tblServiceTaskLabourDataTable : global::System.Data.TypedTableBase<tblServiceTaskLabourRow> {
            
            private global::System.Data.DataColumn columnlngServiceTaskTechID;
            private global::System.Data.DataColumn columndtmStartDate;
            private global::System.Data.DataColumn columndblStartTime;
            private global::System.Data.DataColumn columndtmEndDate;
            private global::System.Data.DataColumn columndblEndTime;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public tblServiceTaskLabourDataTable() {
                this.TableName = "tblServiceTaskLabour";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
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
            public void AddtblServiceTaskLabourRow(tblServiceTaskLabourRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public tblServiceTaskLabourRow NewtblServiceTaskLabourRow() {
                return ((tblServiceTaskLabourRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new tblServiceTaskLabourRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(tblServiceTaskLabourRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal void InitVars() {
                this.columnlngServiceTaskTechID = base.Columns["lngServiceTaskTechID"];
                this.columndtmStartDate = base.Columns["dtmStartDate"];
                this.columndblStartTime = base.Columns["dblStartTime"];
                this.columndtmEndDate = base.Columns["dtmEndDate"];
                this.columndblEndTime = base.Columns["dblEndTime"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            private void InitClass() {
                // Rows are copied by position from the SELECT in ServiceCommon.addTechLaborTime, so the columns
                // up to dblOverTimeHours keep the query's order.
                base.Columns.Add(new global::System.Data.DataColumn("lngKeyID", typeof(int), null, global::System.Data.MappingType.Element));
                this.columnlngServiceTaskTechID = new global::System.Data.DataColumn("lngServiceTaskTechID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnlngServiceTaskTechID);
                this.columndtmStartDate = new global::System.Data.DataColumn("dtmStartDate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndtmStartDate);
                this.columndblStartTime = new global::System.Data.DataColumn("dblStartTime", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndblStartTime);
                this.columndtmEndDate = new global::System.Data.DataColumn("dtmEndDate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndtmEndDate);
                this.columndblEndTime = new global::System.Data.DataColumn("dblEndTime", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndblEndTime);
                base.Columns.Add(new global::System.Data.DataColumn("dblOverTimeHours", typeof(double), null, global::System.Data.MappingType.Element));
                base.Columns.Add(new global::System.Data.DataColumn("dblLaborHours", typeof(double), null, global::System.Data.MappingType.Element));
                base.Columns.Add(new global::System.Data.DataColumn("sStartTime", typeof(string), null, global::System.Data.MappingType.Element));
                base.Columns.Add(new global::System.Data.DataColumn("sEndTime", typeof(string), null, global::System.Data.MappingType.Element));
                base.Columns.Add(new global::System.Data.DataColumn("strProviderID", typeof(string), null, global::System.Data.MappingType.Element));
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class tblServiceTaskLabourRow : global::System.Data.DataRow {
            
            private tblServiceTaskLabourDataTable tabletblServiceTaskLabour;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal tblServiceTaskLabourRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tabletblServiceTaskLabour = ((tblServiceTaskLabourDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public int lngServiceTaskTechID {
                get {
                    try {
                        return ((int)(this[this.tabletblServiceTaskLabour.lngServiceTaskTechIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'lngServiceTaskTechID\' in table \'tblServiceTaskLabour\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblServiceTaskLabour.lngServiceTaskTechIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public global::System.DateTime dtmStartDate {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tabletblServiceTaskLabour.dtmStartDateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'dtmStartDate\' in table \'tblServiceTaskLabour\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblServiceTaskLabour.dtmStartDateColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public double dblStartTime {
                get {
                    try {
                        return ((double)(this[this.tabletblServiceTaskLabour.dblStartTimeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'dblStartTime\' in table \'tblServiceTaskLabour\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblServiceTaskLabour.dblStartTimeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public global::System.DateTime dtmEndDate {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tabletblServiceTaskLabour.dtmEndDateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'dtmEndDate\' in table \'tblServiceTaskLabour\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblServiceTaskLabour.dtmEndDateColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public double dblEndTime {
                get {
                    try {
                        return ((double)(this[this.tabletblServiceTaskLabour.dblEndTimeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'dblEndTime\' in table \'tblServiceTaskLabour\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblServiceTaskLabour.dblEndTimeColumn] = value;
                }
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        public partial class tblCustomersDataTable : global::System.Data.TypedTableBase<tblCustomersRow> {
            
            private global::System.Data.DataColumn columnCustomerID;
            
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
            public global::System.Data.DataColumn CustomerIDColumn {
                get {
                    return this.columnCustomerID;
                }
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
            internal void InitVars() {
                this.columnCustomerID = base.Columns["CustomerID"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            private void InitClass() {
                // Rows are copied by position from the SELECT in ServiceCommon.doXML_withFilter, so the columns
                // keep the query's order.
                this.columnCustomerID = new global::System.Data.DataColumn("CustomerID", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCustomerID);
                base.Columns.Add(new global::System.Data.DataColumn("CompanyName", typeof(string), null, global::System.Data.MappingType.Element));
                base.Columns.Add(new global::System.Data.DataColumn("TypeofCustomer", typeof(string), null, global::System.Data.MappingType.Element));
                base.Columns.Add(new global::System.Data.DataColumn("Address1", typeof(string), null, global::System.Data.MappingType.Element));
                base.Columns.Add(new global::System.Data.DataColumn("Address2", typeof(string), null, global::System.Data.MappingType.Element));
                base.Columns.Add(new global::System.Data.DataColumn("City", typeof(string), null, global::System.Data.MappingType.Element));
                base.Columns.Add(new global::System.Data.DataColumn("ZipCode", typeof(string), null, global::System.Data.MappingType.Element));
                base.Columns.Add(new global::System.Data.DataColumn("Country", typeof(string), null, global::System.Data.MappingType.Element));
                base.Columns.Add(new global::System.Data.DataColumn("strRegionID", typeof(string), null, global::System.Data.MappingType.Element));
                base.Columns.Add(new global::System.Data.DataColumn("EMail", typeof(string), null, global::System.Data.MappingType.Element));
                base.Columns.Add(new global::System.Data.DataColumn("TaxGroupID", typeof(int), null, global::System.Data.MappingType.Element));
                base.Columns.Add(new global::System.Data.DataColumn("DiscountPercent", typeof(double), null, global::System.Data.MappingType.Element));
                base.Columns.Add(new global::System.Data.DataColumn("Active", typeof(bool), null, global::System.Data.MappingType.Element));
                base.Columns.Add(new global::System.Data.DataColumn("QtyPricing", typeof(bool), null, global::System.Data.MappingType.Element));
                base.Columns.Add(new global::System.Data.DataColumn("PriceID", typeof(int), null, global::System.Data.MappingType.Element));
                base.Columns.Add(new global::System.Data.DataColumn("Comments", typeof(string), null, global::System.Data.MappingType.Element));
                base.Columns.Add(new global::System.Data.DataColumn("ysnCreditHold", typeof(bool), null, global::System.Data.MappingType.Element));
                base.Columns.Add(new global::System.Data.DataColumn("strHeldBy", typeof(string), null, global::System.Data.MappingType.Element));
                base.Columns.Add(new global::System.Data.DataColumn("dtmHeldDate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element));
                base.Columns.Add(new global::System.Data.DataColumn("strDefaultPaymentTerm", typeof(string), null, global::System.Data.MappingType.Element));
                base.Columns.Add(new global::System.Data.DataColumn("Phone", typeof(string), null, global::System.Data.MappingType.Element));
                base.Columns.Add(new global::System.Data.DataColumn("Fax", typeof(string), null, global::System.Data.MappingType.Element));
                base.Columns.Add(new global::System.Data.DataColumn("OtherPhone", typeof(string), null, global::System.Data.MappingType.Element));
                base.Columns.Add(new global::System.Data.DataColumn("ysnModified", typeof(bool), null, global::System.Data.MappingType.Element));
                base.Columns.Add(new global::System.Data.DataColumn("CreditLimit", typeof(decimal), null, global::System.Data.MappingType.Element));
                base.Columns.Add(new global::System.Data.DataColumn("ysnSometimesBillto", typeof(bool), null, global::System.Data.MappingType.Element));
                base.Columns.Add(new global::System.Data.DataColumn("strAttention", typeof(string), null, global::System.Data.MappingType.Element));
                base.Columns.Add(new global::System.Data.DataColumn("intLabourSurchargeFlag", typeof(short), null, global::System.Data.MappingType.Element));
                base.Columns.Add(new global::System.Data.DataColumn("intTravelSurchargeFlag", typeof(short), null, global::System.Data.MappingType.Element));
                base.Columns.Add(new global::System.Data.DataColumn("dblLabourSurcharge", typeof(decimal), null, global::System.Data.MappingType.Element));
                base.Columns.Add(new global::System.Data.DataColumn("dblTravelSurcharge", typeof(decimal), null, global::System.Data.MappingType.Element));
                base.Columns.Add(new global::System.Data.DataColumn("strPhoneNumber", typeof(string), null, global::System.Data.MappingType.Element));
                base.Columns.Add(new global::System.Data.DataColumn("strFaxNumber", typeof(string), null, global::System.Data.MappingType.Element));
                base.Columns.Add(new global::System.Data.DataColumn("ysnExported", typeof(bool), null, global::System.Data.MappingType.Element));
                base.Columns.Add(new global::System.Data.DataColumn("State", typeof(string), null, global::System.Data.MappingType.Element));
                base.Columns.Add(new global::System.Data.DataColumn("strSalesperson", typeof(string), null, global::System.Data.MappingType.Element));
                base.Columns.Add(new global::System.Data.DataColumn("sCustomerPassword", typeof(string), null, global::System.Data.MappingType.Element));
                base.Columns.Add(new global::System.Data.DataColumn("ysnWebActive", typeof(bool), null, global::System.Data.MappingType.Element));
                base.Columns.Add(new global::System.Data.DataColumn("lngPaymentTypeID", typeof(int), null, global::System.Data.MappingType.Element));
                base.Columns.Add(new global::System.Data.DataColumn("intBillingMethod", typeof(short), null, global::System.Data.MappingType.Element));
                base.Columns.Add(new global::System.Data.DataColumn("intLongDistance", typeof(short), null, global::System.Data.MappingType.Element));
                base.Columns.Add(new global::System.Data.DataColumn("ysnProspect", typeof(bool), null, global::System.Data.MappingType.Element));
                base.Columns.Add(new global::System.Data.DataColumn("dtmStartDate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element));
                base.Columns.Add(new global::System.Data.DataColumn("strWebsite", typeof(string), null, global::System.Data.MappingType.Element));
                base.Columns.Add(new global::System.Data.DataColumn("lngCurrencyID", typeof(int), null, global::System.Data.MappingType.Element));
                base.Columns.Add(new global::System.Data.DataColumn("ysnVIP", typeof(bool), null, global::System.Data.MappingType.Element));
                base.Columns.Add(new global::System.Data.DataColumn("strRegionName", typeof(string), null, global::System.Data.MappingType.Element));
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnCustomerID}, true));
                this.columnCustomerID.AllowDBNull = false;
                this.columnCustomerID.Unique = true;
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
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        public partial class tblServiceEquipmentDataTable : global::System.Data.TypedTableBase<tblServiceEquipmentRow> {
            
            private global::System.Data.DataColumn columnlngSEID;
            private global::System.Data.DataColumn columnstrCustomerID;
            private global::System.Data.DataColumn columnlngMCMNID;
            private global::System.Data.DataColumn columnysnMetered;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public tblServiceEquipmentDataTable() {
                this.TableName = "tblServiceEquipment";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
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
            public global::System.Data.DataColumn strCustomerIDColumn {
                get {
                    return this.columnstrCustomerID;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public global::System.Data.DataColumn lngMCMNIDColumn {
                get {
                    return this.columnlngMCMNID;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public global::System.Data.DataColumn ysnMeteredColumn {
                get {
                    return this.columnysnMetered;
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
            public tblServiceEquipmentRow this[int index] {
                get {
                    return ((tblServiceEquipmentRow)(this.Rows[index]));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void AddtblServiceEquipmentRow(tblServiceEquipmentRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public tblServiceEquipmentRow NewtblServiceEquipmentRow() {
                return ((tblServiceEquipmentRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new tblServiceEquipmentRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(tblServiceEquipmentRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal void InitVars() {
                this.columnlngSEID = base.Columns["lngSEID"];
                this.columnstrCustomerID = base.Columns["strCustomerID"];
                this.columnysnMetered = base.Columns["ysnMetered"];
                this.columnlngMCMNID = base.Columns["lngMCMNID"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            private void InitClass() {
                // Rows are copied by position from the SELECT in ServiceCommon.doXML_withFilter, so the columns
                // up to MCMN keep the query's order.
                this.columnlngSEID = new global::System.Data.DataColumn("lngSEID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnlngSEID);
                base.Columns.Add(new global::System.Data.DataColumn("strSerialNumber", typeof(string), null, global::System.Data.MappingType.Element));
                base.Columns.Add(new global::System.Data.DataColumn("strUnitID", typeof(string), null, global::System.Data.MappingType.Element));
                this.columnstrCustomerID = new global::System.Data.DataColumn("strCustomerID", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnstrCustomerID);
                base.Columns.Add(new global::System.Data.DataColumn("dtmMWEDate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element));
                base.Columns.Add(new global::System.Data.DataColumn("strLocation", typeof(string), null, global::System.Data.MappingType.Element));
                base.Columns.Add(new global::System.Data.DataColumn("strModemNumber", typeof(string), null, global::System.Data.MappingType.Element));
                base.Columns.Add(new global::System.Data.DataColumn("dtmInstallDate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element));
                base.Columns.Add(new global::System.Data.DataColumn("dtmPurchaseDate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element));
                base.Columns.Add(new global::System.Data.DataColumn("lngPMDays", typeof(int), null, global::System.Data.MappingType.Element));
                base.Columns.Add(new global::System.Data.DataColumn("dtmPMLastDate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element));
                base.Columns.Add(new global::System.Data.DataColumn("dtmLastServiceDate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element));
                base.Columns.Add(new global::System.Data.DataColumn("memNextCallComments", typeof(string), null, global::System.Data.MappingType.Element));
                base.Columns.Add(new global::System.Data.DataColumn("strSupplierID", typeof(string), null, global::System.Data.MappingType.Element));
                base.Columns.Add(new global::System.Data.DataColumn("ysnActive", typeof(bool), null, global::System.Data.MappingType.Element));
                this.columnysnMetered = new global::System.Data.DataColumn("ysnMetered", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnysnMetered);
                base.Columns.Add(new global::System.Data.DataColumn("strLabourRateID", typeof(string), null, global::System.Data.MappingType.Element));
                base.Columns.Add(new global::System.Data.DataColumn("strTravelRateID", typeof(string), null, global::System.Data.MappingType.Element));
                base.Columns.Add(new global::System.Data.DataColumn("intLabourIncludedFlag", typeof(short), null, global::System.Data.MappingType.Element));
                base.Columns.Add(new global::System.Data.DataColumn("intTravelIncludedFlag", typeof(short), null, global::System.Data.MappingType.Element));
                base.Columns.Add(new global::System.Data.DataColumn("intLabourSurchargeFlag", typeof(short), null, global::System.Data.MappingType.Element));
                base.Columns.Add(new global::System.Data.DataColumn("intTravelSurchargeFlag", typeof(short), null, global::System.Data.MappingType.Element));
                base.Columns.Add(new global::System.Data.DataColumn("intPMFrequencyFlag", typeof(short), null, global::System.Data.MappingType.Element));
                base.Columns.Add(new global::System.Data.DataColumn("strPMPeriod", typeof(string), null, global::System.Data.MappingType.Element));
                base.Columns.Add(new global::System.Data.DataColumn("dtmPMStartDate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element));
                base.Columns.Add(new global::System.Data.DataColumn("lngPMClicks", typeof(int), null, global::System.Data.MappingType.Element));
                base.Columns.Add(new global::System.Data.DataColumn("lngPMLastMeter", typeof(int), null, global::System.Data.MappingType.Element));
                base.Columns.Add(new global::System.Data.DataColumn("dblCost", typeof(decimal), null, global::System.Data.MappingType.Element));
                base.Columns.Add(new global::System.Data.DataColumn("dblLabourSurcharge", typeof(decimal), null, global::System.Data.MappingType.Element));
                base.Columns.Add(new global::System.Data.DataColumn("dblTravelSurcharge", typeof(decimal), null, global::System.Data.MappingType.Element));
                this.columnlngMCMNID = new global::System.Data.DataColumn("lngMCMNID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnlngMCMNID);
                base.Columns.Add(new global::System.Data.DataColumn("dblMileagePrice", typeof(decimal), null, global::System.Data.MappingType.Element));
                base.Columns.Add(new global::System.Data.DataColumn("ysnPMFixedSchedule", typeof(bool), null, global::System.Data.MappingType.Element));
                base.Columns.Add(new global::System.Data.DataColumn("ysnChild", typeof(bool), null, global::System.Data.MappingType.Element));
                base.Columns.Add(new global::System.Data.DataColumn("strIPAddress", typeof(string), null, global::System.Data.MappingType.Element));
                base.Columns.Add(new global::System.Data.DataColumn("strSEEmail", typeof(string), null, global::System.Data.MappingType.Element));
                base.Columns.Add(new global::System.Data.DataColumn("lngRequesterID", typeof(int), null, global::System.Data.MappingType.Element));
                base.Columns.Add(new global::System.Data.DataColumn("ysnSECompanyOwned", typeof(bool), null, global::System.Data.MappingType.Element));
                base.Columns.Add(new global::System.Data.DataColumn("strDescription", typeof(string), null, global::System.Data.MappingType.Element));
                base.Columns.Add(new global::System.Data.DataColumn("strPONumber", typeof(string), null, global::System.Data.MappingType.Element));
                base.Columns.Add(new global::System.Data.DataColumn("sUOM", typeof(string), null, global::System.Data.MappingType.Element));
                base.Columns.Add(new global::System.Data.DataColumn("sClass", typeof(string), null, global::System.Data.MappingType.Element));
                base.Columns.Add(new global::System.Data.DataColumn("dblIncrement", typeof(double), null, global::System.Data.MappingType.Element));
                base.Columns.Add(new global::System.Data.DataColumn("dblCapacity", typeof(double), null, global::System.Data.MappingType.Element));
                base.Columns.Add(new global::System.Data.DataColumn("dblUncertainty", typeof(double), null, global::System.Data.MappingType.Element));
                base.Columns.Add(new global::System.Data.DataColumn("dblServiceCharge", typeof(decimal), null, global::System.Data.MappingType.Element));
                base.Columns.Add(new global::System.Data.DataColumn("MCMN", typeof(string), null, global::System.Data.MappingType.Element));
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnlngSEID}, true));
                this.columnlngSEID.AllowDBNull = false;
                this.columnlngSEID.Unique = true;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class tblServiceEquipmentRow : global::System.Data.DataRow {
            
            private tblServiceEquipmentDataTable tabletblServiceEquipment;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal tblServiceEquipmentRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tabletblServiceEquipment = ((tblServiceEquipmentDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public int lngSEID {
                get {
                    return ((int)(this[this.tabletblServiceEquipment.lngSEIDColumn]));
                }
                set {
                    this[this.tabletblServiceEquipment.lngSEIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool ysnMetered {
                get {
                    try {
                        return ((bool)(this[this.tabletblServiceEquipment.ysnMeteredColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ysnMetered\' in table \'tblServiceEquipment\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblServiceEquipment.ysnMeteredColumn] = value;
                }
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        public partial class tblProvidersDataTable : global::System.Data.TypedTableBase<tblProvidersRow> {
            
            private global::System.Data.DataColumn columnProviderID;
            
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
            public global::System.Data.DataColumn ProviderIDColumn {
                get {
                    return this.columnProviderID;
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
            public tblProvidersRow this[int index] {
                get {
                    return ((tblProvidersRow)(this.Rows[index]));
                }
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
            internal void InitVars() {
                this.columnProviderID = base.Columns["ProviderID"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            private void InitClass() {
                // Rows are copied by position from the SELECT in ServiceCommon.addProviders, so the columns
                // up to strDescription (the zone's) keep the query's order.
                this.columnProviderID = new global::System.Data.DataColumn("ProviderID", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnProviderID);
                base.Columns.Add(new global::System.Data.DataColumn("ProviderName", typeof(string), null, global::System.Data.MappingType.Element));
                base.Columns.Add(new global::System.Data.DataColumn("ProviderPhone", typeof(string), null, global::System.Data.MappingType.Element));
                base.Columns.Add(new global::System.Data.DataColumn("ProviderLogin", typeof(string), null, global::System.Data.MappingType.Element));
                base.Columns.Add(new global::System.Data.DataColumn("ProviderPassword", typeof(string), null, global::System.Data.MappingType.Element));
                base.Columns.Add(new global::System.Data.DataColumn("Active", typeof(bool), null, global::System.Data.MappingType.Element));
                base.Columns.Add(new global::System.Data.DataColumn("strZoneID", typeof(string), null, global::System.Data.MappingType.Element));
                base.Columns.Add(new global::System.Data.DataColumn("strPagerPIN", typeof(string), null, global::System.Data.MappingType.Element));
                base.Columns.Add(new global::System.Data.DataColumn("lngLengthOfPage", typeof(int), null, global::System.Data.MappingType.Element));
                base.Columns.Add(new global::System.Data.DataColumn("strEmail", typeof(string), null, global::System.Data.MappingType.Element));
                base.Columns.Add(new global::System.Data.DataColumn("ysnWebAdmin", typeof(bool), null, global::System.Data.MappingType.Element));
                base.Columns.Add(new global::System.Data.DataColumn("dblMileageCost", typeof(double), null, global::System.Data.MappingType.Element));
                base.Columns.Add(new global::System.Data.DataColumn("WarehouseID", typeof(string), null, global::System.Data.MappingType.Element));
                base.Columns.Add(new global::System.Data.DataColumn("sPIN", typeof(string), null, global::System.Data.MappingType.Element));
                base.Columns.Add(new global::System.Data.DataColumn("sPosition", typeof(string), null, global::System.Data.MappingType.Element));
                base.Columns.Add(new global::System.Data.DataColumn("dblBonus", typeof(double), null, global::System.Data.MappingType.Element));
                base.Columns.Add(new global::System.Data.DataColumn("strDescription", typeof(string), null, global::System.Data.MappingType.Element));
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
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        public partial class tblPartsDataTable : global::System.Data.TypedTableBase<tblPartsRow> {
            
            private global::System.Data.DataColumn columnTaskID;
            private global::System.Data.DataColumn columnAmount;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public tblPartsDataTable(bool initExpressions) {
                this.TableName = "tblParts";
                this.BeginInit();
                this.InitClass();
                if ((initExpressions == true)) {
                    this.InitExpressions();
                }
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public global::System.Data.DataColumn TaskIDColumn {
                get {
                    return this.columnTaskID;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public global::System.Data.DataColumn AmountColumn {
                get {
                    return this.columnAmount;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void AddtblPartsRow(tblPartsRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public tblPartsRow NewtblPartsRow() {
                return ((tblPartsRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new tblPartsRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(tblPartsRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal void InitVars() {
                this.columnTaskID = base.Columns["TaskID"];
                this.columnAmount = base.Columns["Amount"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            private void InitClass() {
                // Rows are copied by position from the SELECT in ServiceCommon.doXML_withFilter, so the columns
                // up to Category (tblCategory.Name) keep the query's order; TaskID is lngTaskID. Amount is an
                // expression column, set in InitExpressions.
                this.columnTaskID = new global::System.Data.DataColumn("TaskID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTaskID);
                base.Columns.Add(new global::System.Data.DataColumn("strItemNumber", typeof(string), null, global::System.Data.MappingType.Element));
                base.Columns.Add(new global::System.Data.DataColumn("strDescription", typeof(string), null, global::System.Data.MappingType.Element));
                base.Columns.Add(new global::System.Data.DataColumn("dblQuantity", typeof(double), null, global::System.Data.MappingType.Element));
                base.Columns.Add(new global::System.Data.DataColumn("ysnUsed", typeof(bool), null, global::System.Data.MappingType.Element));
                base.Columns.Add(new global::System.Data.DataColumn("strUnit", typeof(string), null, global::System.Data.MappingType.Element));
                base.Columns.Add(new global::System.Data.DataColumn("dblPriceConverted", typeof(double), null, global::System.Data.MappingType.Element));
                base.Columns.Add(new global::System.Data.DataColumn("strWarehouseID", typeof(string), null, global::System.Data.MappingType.Element));
                base.Columns.Add(new global::System.Data.DataColumn("ysnContract", typeof(bool), null, global::System.Data.MappingType.Element));
                base.Columns.Add(new global::System.Data.DataColumn("dblAvgRetail", typeof(double), null, global::System.Data.MappingType.Element));
                base.Columns.Add(new global::System.Data.DataColumn("ysnEstimated", typeof(bool), null, global::System.Data.MappingType.Element));
                base.Columns.Add(new global::System.Data.DataColumn("dblCost", typeof(double), null, global::System.Data.MappingType.Element));
                base.Columns.Add(new global::System.Data.DataColumn("dblAvgCost", typeof(double), null, global::System.Data.MappingType.Element));
                base.Columns.Add(new global::System.Data.DataColumn("strSerialNumber", typeof(string), null, global::System.Data.MappingType.Element));
                base.Columns.Add(new global::System.Data.DataColumn("Category", typeof(string), null, global::System.Data.MappingType.Element));
                base.Columns.Add(new global::System.Data.DataColumn("TaskType", typeof(string), null, global::System.Data.MappingType.Element));
                base.Columns.Add(new global::System.Data.DataColumn("LabourRate", typeof(string), null, global::System.Data.MappingType.Element));
                this.columnAmount = new global::System.Data.DataColumn("Amount", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAmount);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            private void InitExpressions() {
                this.AmountColumn.Expression = "dblQuantity * dblPriceConverted";
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class tblPartsRow : global::System.Data.DataRow {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal tblPartsRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        public partial class tblMiscellaneousDataTable : global::System.Data.TypedTableBase<tblMiscellaneousRow> {
            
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
            internal void InitVars() {
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            private void InitClass() {
                // Columns 0 to 3 take the report settings by position (aging, start, end date, labour burden);
                // Standard.cs writes its "No data found" message in column 4.
                base.Columns.Add(new global::System.Data.DataColumn("dtmAgingDate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element));
                base.Columns.Add(new global::System.Data.DataColumn("dtmStartDate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element));
                base.Columns.Add(new global::System.Data.DataColumn("dtmEndDate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element));
                base.Columns.Add(new global::System.Data.DataColumn("lngLaborBurden", typeof(long), null, global::System.Data.MappingType.Element));
                base.Columns.Add(new global::System.Data.DataColumn("sMessage", typeof(string), null, global::System.Data.MappingType.Element));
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
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        public partial class tblDetailsDataTable : global::System.Data.TypedTableBase<tblDetailsRow> {
            
            private global::System.Data.DataColumn columnsCustomerID;
            private global::System.Data.DataColumn columnlngSEID;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public tblDetailsDataTable() {
                this.TableName = "tblDetails";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public global::System.Data.DataColumn sCustomerIDColumn {
                get {
                    return this.columnsCustomerID;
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
            public void AddtblDetailsRow(tblDetailsRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public tblDetailsRow NewtblDetailsRow() {
                return ((tblDetailsRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new tblDetailsRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(tblDetailsRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal void InitVars() {
                this.columnsCustomerID = base.Columns["sCustomerID"];
                this.columnlngSEID = base.Columns["lngSEID"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            private void InitClass() {
                // addSEDetails fills columns 1 to 4 by position.
                this.columnsCustomerID = new global::System.Data.DataColumn("sCustomerID", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnsCustomerID);
                this.columnlngSEID = new global::System.Data.DataColumn("lngSEID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnlngSEID);
                base.Columns.Add(new global::System.Data.DataColumn("sNumWeeksBetweenReading", typeof(string), null, global::System.Data.MappingType.Element));
                base.Columns.Add(new global::System.Data.DataColumn("sNumWeeksBetweenTasks", typeof(string), null, global::System.Data.MappingType.Element));
                base.Columns.Add(new global::System.Data.DataColumn("sNumWeeksDueSinceLast", typeof(string), null, global::System.Data.MappingType.Element));
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class tblDetailsRow : global::System.Data.DataRow {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal tblDetailsRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        public partial class tblTechTimesSummaryDataTable : global::System.Data.TypedTableBase<tblTechTimesSummaryRow> {
            
            private global::System.Data.DataColumn columnlngServiceTaskTechID;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public tblTechTimesSummaryDataTable() {
                this.TableName = "tblTechTimesSummary";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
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
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public tblTechTimesSummaryRow this[int index] {
                get {
                    return ((tblTechTimesSummaryRow)(this.Rows[index]));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void AddtblTechTimesSummaryRow(tblTechTimesSummaryRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public tblTechTimesSummaryRow NewtblTechTimesSummaryRow() {
                return ((tblTechTimesSummaryRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new tblTechTimesSummaryRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(tblTechTimesSummaryRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal void InitVars() {
                this.columnlngServiceTaskTechID = base.Columns["lngServiceTaskTechID"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            private void InitClass() {
                // The addTechTimesSummary methods fill columns 0 to 13 by position: travel and labour
                // start and end dates and times, a line counter, travel and labour hours, an overlap flag
                // and the mileage.
                this.columnlngServiceTaskTechID = new global::System.Data.DataColumn("lngServiceTaskTechID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnlngServiceTaskTechID);
                base.Columns.Add(new global::System.Data.DataColumn("dtmTravelStartDate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element));
                base.Columns.Add(new global::System.Data.DataColumn("sTravelStartTime", typeof(string), null, global::System.Data.MappingType.Element));
                base.Columns.Add(new global::System.Data.DataColumn("dtmLaborStartDate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element));
                base.Columns.Add(new global::System.Data.DataColumn("sLaborStartTime", typeof(string), null, global::System.Data.MappingType.Element));
                base.Columns.Add(new global::System.Data.DataColumn("dtmTravelEndDate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element));
                base.Columns.Add(new global::System.Data.DataColumn("sTravelEndTime", typeof(string), null, global::System.Data.MappingType.Element));
                base.Columns.Add(new global::System.Data.DataColumn("dtmLaborEndDate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element));
                base.Columns.Add(new global::System.Data.DataColumn("sLaborEndTime", typeof(string), null, global::System.Data.MappingType.Element));
                base.Columns.Add(new global::System.Data.DataColumn("iCounter", typeof(int), null, global::System.Data.MappingType.Element));
                base.Columns.Add(new global::System.Data.DataColumn("dblTravelHours", typeof(double), null, global::System.Data.MappingType.Element));
                base.Columns.Add(new global::System.Data.DataColumn("dblLaborHours", typeof(double), null, global::System.Data.MappingType.Element));
                base.Columns.Add(new global::System.Data.DataColumn("ysnOverlap", typeof(bool), null, global::System.Data.MappingType.Element));
                base.Columns.Add(new global::System.Data.DataColumn("dblMileage", typeof(double), null, global::System.Data.MappingType.Element));
                base.Columns.Add(new global::System.Data.DataColumn("Customer", typeof(string), null, global::System.Data.MappingType.Element));
                base.Columns.Add(new global::System.Data.DataColumn("TaskNumber", typeof(string), null, global::System.Data.MappingType.Element));
                base.Columns.Add(new global::System.Data.DataColumn("TaskType", typeof(string), null, global::System.Data.MappingType.Element));
                base.Columns.Add(new global::System.Data.DataColumn("ProviderName", typeof(string), null, global::System.Data.MappingType.Element));
                base.Columns.Add(new global::System.Data.DataColumn("ProviderID", typeof(string), null, global::System.Data.MappingType.Element));
                base.Columns.Add(new global::System.Data.DataColumn("dtmGroupingDate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element));
                base.Columns.Add(new global::System.Data.DataColumn("Extra", typeof(string), null, global::System.Data.MappingType.Element));
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class tblTechTimesSummaryRow : global::System.Data.DataRow {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal tblTechTimesSummaryRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        public partial class tblPartsNeededDataTable : global::System.Data.TypedTableBase<tblPartsNeededRow> {
            
            private global::System.Data.DataColumn columnTaskID;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public tblPartsNeededDataTable() {
                this.TableName = "tblPartsNeeded";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public global::System.Data.DataColumn TaskIDColumn {
                get {
                    return this.columnTaskID;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void AddtblPartsNeededRow(tblPartsNeededRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public tblPartsNeededRow NewtblPartsNeededRow() {
                return ((tblPartsNeededRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new tblPartsNeededRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(tblPartsNeededRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal void InitVars() {
                this.columnTaskID = base.Columns["TaskID"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            private void InitClass() {
                // Rows are copied by position from the SELECT in ServiceCommon.doXML_withFilter, so the columns up to
                // strUnit keep the query's order; TaskID is lngServiceTaskID.
                this.columnTaskID = new global::System.Data.DataColumn("TaskID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTaskID);
                base.Columns.Add(new global::System.Data.DataColumn("strItemNumber", typeof(string), null, global::System.Data.MappingType.Element));
                base.Columns.Add(new global::System.Data.DataColumn("strDescription", typeof(string), null, global::System.Data.MappingType.Element));
                base.Columns.Add(new global::System.Data.DataColumn("dblQuantity", typeof(double), null, global::System.Data.MappingType.Element));
                base.Columns.Add(new global::System.Data.DataColumn("dblEstimatedPrice", typeof(double), null, global::System.Data.MappingType.Element));
                base.Columns.Add(new global::System.Data.DataColumn("total", typeof(double), null, global::System.Data.MappingType.Element));
                base.Columns.Add(new global::System.Data.DataColumn("strUnit", typeof(string), null, global::System.Data.MappingType.Element));
                base.Columns.Add(new global::System.Data.DataColumn("MainProviderName", typeof(string), null, global::System.Data.MappingType.Element));
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class tblPartsNeededRow : global::System.Data.DataRow {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal tblPartsNeededRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        public partial class tblTaskWeightKitsDataTable : global::System.Data.TypedTableBase<tblTaskWeightKitsRow> {
            
            private global::System.Data.DataColumn columnlngSEID;
            private global::System.Data.DataColumn columnTaskID;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public tblTaskWeightKitsDataTable() {
                this.TableName = "tblTaskWeightKits";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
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
            public global::System.Data.DataColumn TaskIDColumn {
                get {
                    return this.columnTaskID;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void AddtblTaskWeightKitsRow(tblTaskWeightKitsRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public tblTaskWeightKitsRow NewtblTaskWeightKitsRow() {
                return ((tblTaskWeightKitsRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new tblTaskWeightKitsRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(tblTaskWeightKitsRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal void InitVars() {
                this.columnlngSEID = base.Columns["lngSEID"];
                this.columnTaskID = base.Columns["TaskID"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            private void InitClass() {
                // Rows are copied by position from the SELECT in ServiceCommon.doXML_withFilter, so the columns
                // up to lngSEID keep the query's order.
                base.Columns.Add(new global::System.Data.DataColumn("strKitNumber", typeof(string), null, global::System.Data.MappingType.Element));
                base.Columns.Add(new global::System.Data.DataColumn("strNISTNumber", typeof(string), null, global::System.Data.MappingType.Element));
                base.Columns.Add(new global::System.Data.DataColumn("dtmCalibration", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element));
                base.Columns.Add(new global::System.Data.DataColumn("dtmCalibrationDue", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element));
                base.Columns.Add(new global::System.Data.DataColumn("memDescription", typeof(string), null, global::System.Data.MappingType.Element));
                this.columnlngSEID = new global::System.Data.DataColumn("lngSEID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnlngSEID);
                this.columnTaskID = new global::System.Data.DataColumn("TaskID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTaskID);
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class tblTaskWeightKitsRow : global::System.Data.DataRow {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal tblTaskWeightKitsRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        public partial class tblTaskMCMNDataTable : global::System.Data.TypedTableBase<tblTaskMCMNRow> {
            
            private global::System.Data.DataColumn columnlngMCMNID;
            private global::System.Data.DataColumn columnstrModelClassNumber;
            private global::System.Data.DataColumn columnlngResolutionCodeID;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public tblTaskMCMNDataTable() {
                this.TableName = "tblTaskMCMN";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public global::System.Data.DataColumn lngMCMNIDColumn {
                get {
                    return this.columnlngMCMNID;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public global::System.Data.DataColumn strModelClassNumberColumn {
                get {
                    return this.columnstrModelClassNumber;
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
            public void AddtblTaskMCMNRow(tblTaskMCMNRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public tblTaskMCMNRow NewtblTaskMCMNRow() {
                return ((tblTaskMCMNRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new tblTaskMCMNRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(tblTaskMCMNRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal void InitVars() {
                this.columnlngMCMNID = base.Columns["lngMCMNID"];
                this.columnstrModelClassNumber = base.Columns["strModelClassNumber"];
                this.columnlngResolutionCodeID = base.Columns["lngResolutionCodeID"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            private void InitClass() {
                this.columnlngMCMNID = new global::System.Data.DataColumn("lngMCMNID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnlngMCMNID);
                this.columnstrModelClassNumber = new global::System.Data.DataColumn("strModelClassNumber", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnstrModelClassNumber);
                this.columnlngResolutionCodeID = new global::System.Data.DataColumn("lngResolutionCodeID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnlngResolutionCodeID);
                base.Columns.Add(new global::System.Data.DataColumn("strResolutionCode", typeof(string), null, global::System.Data.MappingType.Element));
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class tblTaskMCMNRow : global::System.Data.DataRow {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal tblTaskMCMNRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        public partial class GroupingDataTable : global::System.Data.TypedTableBase<GroupingRow> {
            
            private global::System.Data.DataColumn columnTaskID;
            private global::System.Data.DataColumn columnProviderID;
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
            public global::System.Data.DataColumn TaskIDColumn {
                get {
                    return this.columnTaskID;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public global::System.Data.DataColumn ProviderIDColumn {
                get {
                    return this.columnProviderID;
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
            internal void InitVars() {
                this.columnTaskID = base.Columns["TaskID"];
                this.columnProviderID = base.Columns["ProviderID"];
                this.columnlngServiceTaskTechID = base.Columns["lngServiceTaskTechID"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            private void InitClass() {
                this.columnTaskID = new global::System.Data.DataColumn("TaskID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTaskID);
                this.columnProviderID = new global::System.Data.DataColumn("ProviderID", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnProviderID);
                this.columnlngServiceTaskTechID = new global::System.Data.DataColumn("lngServiceTaskTechID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnlngServiceTaskTechID);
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
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        public partial class tblTechTimeOffDaysDataTable : global::System.Data.TypedTableBase<tblTechTimeOffDaysRow> {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public tblTechTimeOffDaysDataTable() {
                this.TableName = "tblTechTimeOffDays";
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal void InitVars() {
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class tblTechTimeOffDaysRow : global::System.Data.DataRow {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal tblTechTimeOffDaysRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        public partial class tblDataDataTable : global::System.Data.TypedTableBase<tblDataRow> {
            
            private global::System.Data.DataColumn columnProviderID;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public tblDataDataTable() {
                this.TableName = "tblData";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public global::System.Data.DataColumn ProviderIDColumn {
                get {
                    return this.columnProviderID;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void AddtblDataRow(tblDataRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public tblDataRow NewtblDataRow() {
                return ((tblDataRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new tblDataRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(tblDataRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal void InitVars() {
                this.columnProviderID = base.Columns["ProviderID"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            private void InitClass() {
                this.columnProviderID = new global::System.Data.DataColumn("ProviderID", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnProviderID);
                base.Columns.Add(new global::System.Data.DataColumn("LineType", typeof(string), null, global::System.Data.MappingType.Element));
                base.Columns.Add(new global::System.Data.DataColumn("F1", typeof(int), null, global::System.Data.MappingType.Element));
                base.Columns.Add(new global::System.Data.DataColumn("F2", typeof(int), null, global::System.Data.MappingType.Element));
                base.Columns.Add(new global::System.Data.DataColumn("F3", typeof(double), null, global::System.Data.MappingType.Element));
                base.Columns.Add(new global::System.Data.DataColumn("F5", typeof(double), null, global::System.Data.MappingType.Element));
                base.Columns.Add(new global::System.Data.DataColumn("F6", typeof(double), null, global::System.Data.MappingType.Element));
                base.Columns.Add(new global::System.Data.DataColumn("F7", typeof(double), null, global::System.Data.MappingType.Element));
                base.Columns.Add(new global::System.Data.DataColumn("F8", typeof(double), null, global::System.Data.MappingType.Element));
                base.Columns.Add(new global::System.Data.DataColumn("F9", typeof(double), null, global::System.Data.MappingType.Element));
                base.Columns.Add(new global::System.Data.DataColumn("ProviderName", typeof(string), null, global::System.Data.MappingType.Element));
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class tblDataRow : global::System.Data.DataRow {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal tblDataRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
            }
        }
    }
}
