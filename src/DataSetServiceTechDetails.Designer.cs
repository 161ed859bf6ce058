namespace ZenriLia {
    
    public partial class DataSetServiceTechDetails : global::System.Data.DataSet {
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
    }
}
