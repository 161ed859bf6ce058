namespace ZenriLia {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    [global::System.Serializable()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedDataSetSchema")]
    [global::System.Xml.Serialization.XmlRootAttribute("DataSetInvoice")]
    [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.DataSet")]
    public partial class DataSetInvoice : global::System.Data.DataSet {
        
        private tblInvoiceDataTable tabletblInvoice;
        
        private tblInvoiceLineItemDataTable tabletblInvoiceLineItem;
        
        private tblCustomerDataTable tabletblCustomer;
        
        private tblCustomerMainDataTable tabletblCustomerMain;
        
        private tblRequesterDataTable tabletblRequester;
        
        private tblDiscountDataTable tabletblDiscount;
        
        private tblOtherChargesDataTable tabletblOtherCharges;
        
        private tblExpensesDataTable tabletblExpenses;
        
        private tblTaskDataTable tabletblTask;
        
        private tblCustomFieldsDataTable tabletblCustomFields;
        
        private tblPBDetailsDataTable tabletblPBDetails;
        
        private tblConsolidatedSummaryDataTable tabletblConsolidatedSummary;
        
        private tblTaxDataTable tabletblTax;
        
        private tblReportTaxDataTable tabletblReportTax;
        
        private tblChargesDataTable tabletblCharges;
        
        private tblCustomSummaryDataTable tabletblCustomSummary;
        
        private tblPaymentsDataTable tabletblPayments;
        
        private tblServiceEquipmentDataTable tabletblServiceEquipment;
        
        private tblUserTablesDataTable tabletblUserTables;
        
        private tblUserSEC1DataTable tabletblUserSEC1;
        
        private tblMiscellaneousDataTable tabletblMiscellaneous;
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        public DataSetInvoice() {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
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
        public tblCustomerDataTable tblCustomer {
            get {
                return this.tabletblCustomer;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public tblCustomerMainDataTable tblCustomerMain {
            get {
                return this.tabletblCustomerMain;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public tblRequesterDataTable tblRequester {
            get {
                return this.tabletblRequester;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public tblDiscountDataTable tblDiscount {
            get {
                return this.tabletblDiscount;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public tblOtherChargesDataTable tblOtherCharges {
            get {
                return this.tabletblOtherCharges;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public tblExpensesDataTable tblExpenses {
            get {
                return this.tabletblExpenses;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public tblTaskDataTable tblTask {
            get {
                return this.tabletblTask;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public tblCustomFieldsDataTable tblCustomFields {
            get {
                return this.tabletblCustomFields;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public tblPBDetailsDataTable tblPBDetails {
            get {
                return this.tabletblPBDetails;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public tblConsolidatedSummaryDataTable tblConsolidatedSummary {
            get {
                return this.tabletblConsolidatedSummary;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public tblTaxDataTable tblTax {
            get {
                return this.tabletblTax;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public tblReportTaxDataTable tblReportTax {
            get {
                return this.tabletblReportTax;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public tblChargesDataTable tblCharges {
            get {
                return this.tabletblCharges;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public tblCustomSummaryDataTable tblCustomSummary {
            get {
                return this.tabletblCustomSummary;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public tblPaymentsDataTable tblPayments {
            get {
                return this.tabletblPayments;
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
        public tblUserTablesDataTable tblUserTables {
            get {
                return this.tabletblUserTables;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public tblUserSEC1DataTable tblUserSEC1 {
            get {
                return this.tabletblUserSEC1;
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
        protected override global::System.Xml.Schema.XmlSchema GetSchemaSerializable() {
            global::System.IO.MemoryStream stream = new global::System.IO.MemoryStream();
            this.WriteXmlSchema(new global::System.Xml.XmlTextWriter(stream, null));
            stream.Position = 0;
            return global::System.Xml.Schema.XmlSchema.Read(new global::System.Xml.XmlTextReader(stream), null);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        private void InitClass() {
            this.DataSetName = "DataSetInvoice";
            this.Prefix = "";
            this.Namespace = "http://tempuri.org/DataSetInvoice.xsd";
            this.EnforceConstraints = true;
            this.SchemaSerializationMode = global::System.Data.SchemaSerializationMode.IncludeSchema;
            this.tabletblInvoice = new tblInvoiceDataTable();
            base.Tables.Add(this.tabletblInvoice);
            this.tabletblInvoiceLineItem = new tblInvoiceLineItemDataTable();
            base.Tables.Add(this.tabletblInvoiceLineItem);
            this.tabletblCustomer = new tblCustomerDataTable();
            base.Tables.Add(this.tabletblCustomer);
            this.tabletblCustomerMain = new tblCustomerMainDataTable();
            base.Tables.Add(this.tabletblCustomerMain);
            this.tabletblRequester = new tblRequesterDataTable();
            base.Tables.Add(this.tabletblRequester);
            this.tabletblDiscount = new tblDiscountDataTable();
            base.Tables.Add(this.tabletblDiscount);
            this.tabletblOtherCharges = new tblOtherChargesDataTable();
            base.Tables.Add(this.tabletblOtherCharges);
            this.tabletblExpenses = new tblExpensesDataTable();
            base.Tables.Add(this.tabletblExpenses);
            this.tabletblTask = new tblTaskDataTable();
            base.Tables.Add(this.tabletblTask);
            this.tabletblCustomFields = new tblCustomFieldsDataTable();
            base.Tables.Add(this.tabletblCustomFields);
            this.tabletblPBDetails = new tblPBDetailsDataTable();
            base.Tables.Add(this.tabletblPBDetails);
            this.tabletblConsolidatedSummary = new tblConsolidatedSummaryDataTable();
            base.Tables.Add(this.tabletblConsolidatedSummary);
            this.tabletblTax = new tblTaxDataTable();
            base.Tables.Add(this.tabletblTax);
            this.tabletblReportTax = new tblReportTaxDataTable();
            base.Tables.Add(this.tabletblReportTax);
            this.tabletblCharges = new tblChargesDataTable();
            base.Tables.Add(this.tabletblCharges);
            this.tabletblCustomSummary = new tblCustomSummaryDataTable();
            base.Tables.Add(this.tabletblCustomSummary);
            this.tabletblPayments = new tblPaymentsDataTable();
            base.Tables.Add(this.tabletblPayments);
            this.tabletblServiceEquipment = new tblServiceEquipmentDataTable();
            base.Tables.Add(this.tabletblServiceEquipment);
            this.tabletblUserTables = new tblUserTablesDataTable();
            base.Tables.Add(this.tabletblUserTables);
            this.tabletblUserSEC1 = new tblUserSEC1DataTable();
            base.Tables.Add(this.tabletblUserSEC1);
            this.tabletblMiscellaneous = new tblMiscellaneousDataTable();
            base.Tables.Add(this.tabletblMiscellaneous);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedDataSetSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
            DataSetInvoice ds = new DataSetInvoice();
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
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        public delegate void tblInvoiceRowChangeEventHandler(object sender, tblInvoiceRowChangeEvent e);
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedTableSchema")]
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
            
            private global::System.Data.DataColumn columnstrCurrencySymbol;
            
            private global::System.Data.DataColumn columnsSESerialNumber;
            
            private global::System.Data.DataColumn columnsSEUnitID;
            
            private global::System.Data.DataColumn columnsSEDesc;
            
            private global::System.Data.DataColumn columnsSELocation;
            
            private global::System.Data.DataColumn columnsSEModel;
            
            private global::System.Data.DataColumn columnContractTemplate;
            
            private global::System.Data.DataColumn columnsMeterBillingPeriod;
            
            private global::System.Data.DataColumn columnsPeriodBillingPeriod;
            
            private global::System.Data.DataColumn columndblBaseChargeTotal;
            
            private global::System.Data.DataColumn columndblMeterChargeTotal;
            
            private global::System.Data.DataColumn columndblPartsTaxableTotal;
            
            private global::System.Data.DataColumn columndblLaborTaxableTotal;
            
            private global::System.Data.DataColumn columndblTravelTaxableTotal;
            
            private global::System.Data.DataColumn columndblNonTaxableTotal;
            
            private global::System.Data.DataColumn columndtmDueDate;
            
            private global::System.Data.DataColumn columnsGroupType;
            
            private global::System.Data.DataColumn columnsGroupTypeDesc;
            
            private global::System.Data.DataColumn columnsContractText;
            
            private global::System.Data.DataColumn columnsBillingSequence;
            
            private global::System.Data.DataColumn columnsExtra;
            
            private global::System.Data.DataColumn columndblTaxMiscSum;
            
            private global::System.Data.DataColumn columnContractTemplateID;
            
            private global::System.Data.DataColumn columndblAmountPaid;
            
            private global::System.Data.DataColumn columnRequestNumber;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public tblInvoiceDataTable() {
                this.TableName = "tblInvoice";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public event tblInvoiceRowChangeEventHandler tblInvoiceRowChanging;
            
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public event tblInvoiceRowChangeEventHandler tblInvoiceRowChanged;
            
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public event tblInvoiceRowChangeEventHandler tblInvoiceRowDeleting;
            
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public event tblInvoiceRowChangeEventHandler tblInvoiceRowDeleted;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void AddtblInvoiceRow(tblInvoiceRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public tblInvoiceRow AddtblInvoiceRow(string strInvoiceNumber, string strType, string strBillTo, string strShipTo, System.DateTime dtmDate, string strCustomerPO, string strOrderSource, string strPaymentTerms, string strSalesman, string strShippedVia, string memComments, bool ysnPrinted, string strStatus, string strSalesOrderNumber, int lngSECID, int lngSEID, bool ysnExported, bool ysnTaxOnTax, bool ysnTaxByLineItem, decimal dblSubTotal, decimal dblOC, decimal dblTax, decimal dblDiscount, short lngRecordStatus, decimal dblExpense, int lngConsolidateID, short intProjectInvoiceType, bool ysnPaidInFull, bool ysnArchived, bool ysnShipToTax, bool ysnSECompanyOwned, string sLastModifiedUser, System.DateTime dtmLastModified, string sVoidUser, short iVoidMethod, double dblExchangeRate, int lngCurrencyID, int lngRequesterID, int lngTransactionTypeID, string sDeptReference, string strCurrencySymbol, string sSESerialNumber, string sSEUnitID, string sSEDesc, string sSELocation, string sSEModel, string ContractTemplate, string sMeterBillingPeriod, string sPeriodBillingPeriod, double dblBaseChargeTotal, double dblMeterChargeTotal, double dblPartsTaxableTotal, double dblLaborTaxableTotal, double dblTravelTaxableTotal, double dblNonTaxableTotal, System.DateTime dtmDueDate, string sGroupType, string sGroupTypeDesc, string sContractText, string sBillingSequence, string sExtra, double dblTaxMiscSum, string ContractTemplateID, double dblAmountPaid, string RequestNumber) {
                tblInvoiceRow rowtblInvoiceRow = ((tblInvoiceRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        strInvoiceNumber,
                        strType,
                        strBillTo,
                        strShipTo,
                        dtmDate,
                        strCustomerPO,
                        strOrderSource,
                        strPaymentTerms,
                        strSalesman,
                        strShippedVia,
                        memComments,
                        ysnPrinted,
                        strStatus,
                        strSalesOrderNumber,
                        lngSECID,
                        lngSEID,
                        ysnExported,
                        ysnTaxOnTax,
                        ysnTaxByLineItem,
                        dblSubTotal,
                        dblOC,
                        dblTax,
                        dblDiscount,
                        lngRecordStatus,
                        dblExpense,
                        lngConsolidateID,
                        intProjectInvoiceType,
                        ysnPaidInFull,
                        ysnArchived,
                        ysnShipToTax,
                        null,
                        ysnSECompanyOwned,
                        sLastModifiedUser,
                        dtmLastModified,
                        sVoidUser,
                        iVoidMethod,
                        dblExchangeRate,
                        lngCurrencyID,
                        lngRequesterID,
                        lngTransactionTypeID,
                        sDeptReference,
                        strCurrencySymbol,
                        sSESerialNumber,
                        sSEUnitID,
                        sSEDesc,
                        sSELocation,
                        sSEModel,
                        ContractTemplate,
                        sMeterBillingPeriod,
                        sPeriodBillingPeriod,
                        dblBaseChargeTotal,
                        dblMeterChargeTotal,
                        dblPartsTaxableTotal,
                        dblLaborTaxableTotal,
                        dblTravelTaxableTotal,
                        dblNonTaxableTotal,
                        dtmDueDate,
                        sGroupType,
                        sGroupTypeDesc,
                        sContractText,
                        sBillingSequence,
                        sExtra,
                        dblTaxMiscSum,
                        ContractTemplateID,
                        dblAmountPaid,
                        RequestNumber};
                rowtblInvoiceRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowtblInvoiceRow);
                return rowtblInvoiceRow;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public tblInvoiceRow FindBystrInvoiceNumber(string strInvoiceNumber) {
                return ((tblInvoiceRow)(this.Rows.Find(new object[] {
                            strInvoiceNumber})));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public override global::System.Data.DataTable Clone() {
                tblInvoiceDataTable cln = ((tblInvoiceDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataTable CreateInstance() {
                return new tblInvoiceDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal void InitVars() {
                this.columnstrInvoiceNumber = base.Columns["strInvoiceNumber"];
                this.columnstrType = base.Columns["strType"];
                this.columnstrBillTo = base.Columns["strBillTo"];
                this.columnstrShipTo = base.Columns["strShipTo"];
                this.columndtmDate = base.Columns["dtmDate"];
                this.columnstrCustomerPO = base.Columns["strCustomerPO"];
                this.columnstrOrderSource = base.Columns["strOrderSource"];
                this.columnstrPaymentTerms = base.Columns["strPaymentTerms"];
                this.columnstrSalesman = base.Columns["strSalesman"];
                this.columnstrShippedVia = base.Columns["strShippedVia"];
                this.columnmemComments = base.Columns["memComments"];
                this.columnysnPrinted = base.Columns["ysnPrinted"];
                this.columnstrStatus = base.Columns["strStatus"];
                this.columnstrSalesOrderNumber = base.Columns["strSalesOrderNumber"];
                this.columnlngSECID = base.Columns["lngSECID"];
                this.columnlngSEID = base.Columns["lngSEID"];
                this.columnysnExported = base.Columns["ysnExported"];
                this.columnysnTaxOnTax = base.Columns["ysnTaxOnTax"];
                this.columnysnTaxByLineItem = base.Columns["ysnTaxByLineItem"];
                this.columndblSubTotal = base.Columns["dblSubTotal"];
                this.columndblOC = base.Columns["dblOC"];
                this.columndblTax = base.Columns["dblTax"];
                this.columndblDiscount = base.Columns["dblDiscount"];
                this.columnlngRecordStatus = base.Columns["lngRecordStatus"];
                this.columndblExpense = base.Columns["dblExpense"];
                this.columnlngConsolidateID = base.Columns["lngConsolidateID"];
                this.columnintProjectInvoiceType = base.Columns["intProjectInvoiceType"];
                this.columnysnPaidInFull = base.Columns["ysnPaidInFull"];
                this.columnysnArchived = base.Columns["ysnArchived"];
                this.columnysnShipToTax = base.Columns["ysnShipToTax"];
                this.columnlngID = base.Columns["lngID"];
                this.columnysnSECompanyOwned = base.Columns["ysnSECompanyOwned"];
                this.columnsLastModifiedUser = base.Columns["sLastModifiedUser"];
                this.columndtmLastModified = base.Columns["dtmLastModified"];
                this.columnsVoidUser = base.Columns["sVoidUser"];
                this.columniVoidMethod = base.Columns["iVoidMethod"];
                this.columndblExchangeRate = base.Columns["dblExchangeRate"];
                this.columnlngCurrencyID = base.Columns["lngCurrencyID"];
                this.columnlngRequesterID = base.Columns["lngRequesterID"];
                this.columnlngTransactionTypeID = base.Columns["lngTransactionTypeID"];
                this.columnsDeptReference = base.Columns["sDeptReference"];
                this.columnstrCurrencySymbol = base.Columns["strCurrencySymbol"];
                this.columnsSESerialNumber = base.Columns["sSESerialNumber"];
                this.columnsSEUnitID = base.Columns["sSEUnitID"];
                this.columnsSEDesc = base.Columns["sSEDesc"];
                this.columnsSELocation = base.Columns["sSELocation"];
                this.columnsSEModel = base.Columns["sSEModel"];
                this.columnContractTemplate = base.Columns["ContractTemplate"];
                this.columnsMeterBillingPeriod = base.Columns["sMeterBillingPeriod"];
                this.columnsPeriodBillingPeriod = base.Columns["sPeriodBillingPeriod"];
                this.columndblBaseChargeTotal = base.Columns["dblBaseChargeTotal"];
                this.columndblMeterChargeTotal = base.Columns["dblMeterChargeTotal"];
                this.columndblPartsTaxableTotal = base.Columns["dblPartsTaxableTotal"];
                this.columndblLaborTaxableTotal = base.Columns["dblLaborTaxableTotal"];
                this.columndblTravelTaxableTotal = base.Columns["dblTravelTaxableTotal"];
                this.columndblNonTaxableTotal = base.Columns["dblNonTaxableTotal"];
                this.columndtmDueDate = base.Columns["dtmDueDate"];
                this.columnsGroupType = base.Columns["sGroupType"];
                this.columnsGroupTypeDesc = base.Columns["sGroupTypeDesc"];
                this.columnsContractText = base.Columns["sContractText"];
                this.columnsBillingSequence = base.Columns["sBillingSequence"];
                this.columnsExtra = base.Columns["sExtra"];
                this.columndblTaxMiscSum = base.Columns["dblTaxMiscSum"];
                this.columnContractTemplateID = base.Columns["ContractTemplateID"];
                this.columndblAmountPaid = base.Columns["dblAmountPaid"];
                this.columnRequestNumber = base.Columns["RequestNumber"];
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
                this.columnstrCurrencySymbol = new global::System.Data.DataColumn("strCurrencySymbol", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnstrCurrencySymbol);
                this.columnsSESerialNumber = new global::System.Data.DataColumn("sSESerialNumber", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnsSESerialNumber);
                this.columnsSEUnitID = new global::System.Data.DataColumn("sSEUnitID", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnsSEUnitID);
                this.columnsSEDesc = new global::System.Data.DataColumn("sSEDesc", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnsSEDesc);
                this.columnsSELocation = new global::System.Data.DataColumn("sSELocation", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnsSELocation);
                this.columnsSEModel = new global::System.Data.DataColumn("sSEModel", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnsSEModel);
                this.columnContractTemplate = new global::System.Data.DataColumn("ContractTemplate", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnContractTemplate);
                this.columnsMeterBillingPeriod = new global::System.Data.DataColumn("sMeterBillingPeriod", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnsMeterBillingPeriod);
                this.columnsPeriodBillingPeriod = new global::System.Data.DataColumn("sPeriodBillingPeriod", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnsPeriodBillingPeriod);
                this.columndblBaseChargeTotal = new global::System.Data.DataColumn("dblBaseChargeTotal", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndblBaseChargeTotal);
                this.columndblMeterChargeTotal = new global::System.Data.DataColumn("dblMeterChargeTotal", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndblMeterChargeTotal);
                this.columndblPartsTaxableTotal = new global::System.Data.DataColumn("dblPartsTaxableTotal", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndblPartsTaxableTotal);
                this.columndblLaborTaxableTotal = new global::System.Data.DataColumn("dblLaborTaxableTotal", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndblLaborTaxableTotal);
                this.columndblTravelTaxableTotal = new global::System.Data.DataColumn("dblTravelTaxableTotal", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndblTravelTaxableTotal);
                this.columndblNonTaxableTotal = new global::System.Data.DataColumn("dblNonTaxableTotal", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndblNonTaxableTotal);
                this.columndtmDueDate = new global::System.Data.DataColumn("dtmDueDate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndtmDueDate);
                this.columnsGroupType = new global::System.Data.DataColumn("sGroupType", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnsGroupType);
                this.columnsGroupTypeDesc = new global::System.Data.DataColumn("sGroupTypeDesc", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnsGroupTypeDesc);
                this.columnsContractText = new global::System.Data.DataColumn("sContractText", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnsContractText);
                this.columnsBillingSequence = new global::System.Data.DataColumn("sBillingSequence", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnsBillingSequence);
                this.columnsExtra = new global::System.Data.DataColumn("sExtra", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnsExtra);
                this.columndblTaxMiscSum = new global::System.Data.DataColumn("dblTaxMiscSum", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndblTaxMiscSum);
                this.columnContractTemplateID = new global::System.Data.DataColumn("ContractTemplateID", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnContractTemplateID);
                this.columndblAmountPaid = new global::System.Data.DataColumn("dblAmountPaid", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndblAmountPaid);
                this.columnRequestNumber = new global::System.Data.DataColumn("RequestNumber", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRequestNumber);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnstrInvoiceNumber}, true));
                this.columnstrInvoiceNumber.AllowDBNull = false;
                this.columnstrInvoiceNumber.Unique = true;
                this.columnmemComments.MaxLength = 536870910;
                this.columnlngID.AutoIncrement = true;
                this.columnlngID.AutoIncrementSeed = -1;
                this.columnlngID.AutoIncrementStep = -1;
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
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.tblInvoiceRowChanged != null)) {
                    this.tblInvoiceRowChanged(this, new tblInvoiceRowChangeEvent(((tblInvoiceRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.tblInvoiceRowChanging != null)) {
                    this.tblInvoiceRowChanging(this, new tblInvoiceRowChangeEvent(((tblInvoiceRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.tblInvoiceRowDeleted != null)) {
                    this.tblInvoiceRowDeleted(this, new tblInvoiceRowChangeEvent(((tblInvoiceRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.tblInvoiceRowDeleting != null)) {
                    this.tblInvoiceRowDeleting(this, new tblInvoiceRowChangeEvent(((tblInvoiceRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void RemovetblInvoiceRow(tblInvoiceRow row) {
                this.Rows.Remove(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                DataSetInvoice ds = new DataSetInvoice();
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
                attribute2.FixedValue = "tblInvoiceDataTable";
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
            
            private global::System.Data.DataColumn columnlngLastBilledReading;
            
            private global::System.Data.DataColumn columndtmLastBilledReadingDate;
            
            private global::System.Data.DataColumn columnlngCurrentReading;
            
            private global::System.Data.DataColumn columndtmCurrentReadingDate;
            
            private global::System.Data.DataColumn columnlngUnusedClicks;
            
            private global::System.Data.DataColumn columnlngClicksToBill;
            
            private global::System.Data.DataColumn columnstrWarehouseID;
            
            private global::System.Data.DataColumn columnysnShowAmount;
            
            private global::System.Data.DataColumn columnysnSerialized;
            
            private global::System.Data.DataColumn columnlngSEID;
            
            private global::System.Data.DataColumn columnstrUnitID;
            
            private global::System.Data.DataColumn columnsExtraDescription;
            
            private global::System.Data.DataColumn columnCustomerID;
            
            private global::System.Data.DataColumn columnstrCurrencySymbol;
            
            private global::System.Data.DataColumn columnBillToID;
            
            private global::System.Data.DataColumn columnLineType;
            
            private global::System.Data.DataColumn columnLineTaxRate;
            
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
                this.columndblPrice = new global::System.Data.DataColumn("dblPrice", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndblPrice);
                this.columndblPriceConverted = new global::System.Data.DataColumn("dblPriceConverted", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndblPriceConverted);
                this.columndblTax = new global::System.Data.DataColumn("dblTax", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndblTax);
                this.columnysnContract = new global::System.Data.DataColumn("ysnContract", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnysnContract);
                this.columnlngLastBilledReading = new global::System.Data.DataColumn("lngLastBilledReading", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnlngLastBilledReading);
                this.columndtmLastBilledReadingDate = new global::System.Data.DataColumn("dtmLastBilledReadingDate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndtmLastBilledReadingDate);
                this.columnlngCurrentReading = new global::System.Data.DataColumn("lngCurrentReading", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnlngCurrentReading);
                this.columndtmCurrentReadingDate = new global::System.Data.DataColumn("dtmCurrentReadingDate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndtmCurrentReadingDate);
                this.columnlngUnusedClicks = new global::System.Data.DataColumn("lngUnusedClicks", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnlngUnusedClicks);
                this.columnlngClicksToBill = new global::System.Data.DataColumn("lngClicksToBill", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnlngClicksToBill);
                this.columnstrWarehouseID = new global::System.Data.DataColumn("strWarehouseID", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnstrWarehouseID);
                this.columnysnShowAmount = new global::System.Data.DataColumn("ysnShowAmount", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnysnShowAmount);
                this.columnysnSerialized = new global::System.Data.DataColumn("ysnSerialized", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnysnSerialized);
                this.columnlngSEID = new global::System.Data.DataColumn("lngSEID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnlngSEID);
                this.columnstrUnitID = new global::System.Data.DataColumn("strUnitID", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnstrUnitID);
                this.columnsExtraDescription = new global::System.Data.DataColumn("sExtraDescription", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnsExtraDescription);
                this.columnCustomerID = new global::System.Data.DataColumn("CustomerID", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCustomerID);
                this.columnstrCurrencySymbol = new global::System.Data.DataColumn("strCurrencySymbol", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnstrCurrencySymbol);
                this.columnBillToID = new global::System.Data.DataColumn("BillToID", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBillToID);
                this.columnLineType = new global::System.Data.DataColumn("LineType", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLineType);
                this.columnLineTaxRate = new global::System.Data.DataColumn("LineTaxRate", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLineTaxRate);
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
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class tblCustomerDataTable : global::System.Data.TypedTableBase<tblCustomerRow> {
            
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
            
            private global::System.Data.DataColumn columnGroupCode;
            
            private global::System.Data.DataColumn columnDiscountPercent;
            
            private global::System.Data.DataColumn columnActive;
            
            private global::System.Data.DataColumn columnComments;
            
            private global::System.Data.DataColumn columnysnCreditHold;
            
            private global::System.Data.DataColumn columnstrHeldBy;
            
            private global::System.Data.DataColumn columndtmHeldDate;
            
            private global::System.Data.DataColumn columnPaymentTerm;
            
            private global::System.Data.DataColumn columnPhone;
            
            private global::System.Data.DataColumn columnFax;
            
            private global::System.Data.DataColumn columnOtherPhone;
            
            private global::System.Data.DataColumn columnCreditLimit;
            
            private global::System.Data.DataColumn columnstrAttention;
            
            private global::System.Data.DataColumn columnState;
            
            private global::System.Data.DataColumn columnstrSalesperson;
            
            private global::System.Data.DataColumn columnstrMethod;
            
            private global::System.Data.DataColumn columndtmStartDate;
            
            private global::System.Data.DataColumn columnstrWebsite;
            
            private global::System.Data.DataColumn columnShiptoCustomerID;
            
            private global::System.Data.DataColumn columnShiptoCompanyName;
            
            private global::System.Data.DataColumn columnShiptoTypeofCustomer;
            
            private global::System.Data.DataColumn columnShiptoAddress1;
            
            private global::System.Data.DataColumn columnShiptoAddress2;
            
            private global::System.Data.DataColumn columnShiptoCity;
            
            private global::System.Data.DataColumn columnShiptoZipCode;
            
            private global::System.Data.DataColumn columnShiptoCountry;
            
            private global::System.Data.DataColumn columnShiptostrRegionID;
            
            private global::System.Data.DataColumn columnShiptoEMail;
            
            private global::System.Data.DataColumn columnShiptoGroupCode;
            
            private global::System.Data.DataColumn columnShiptoDiscountPercent;
            
            private global::System.Data.DataColumn columnShiptoActive;
            
            private global::System.Data.DataColumn columnShiptoComments;
            
            private global::System.Data.DataColumn columnShiptoysnCreditHold;
            
            private global::System.Data.DataColumn columnShiptostrHeldBy;
            
            private global::System.Data.DataColumn columnShiptodtmHeldDate;
            
            private global::System.Data.DataColumn columnShiptoPhone;
            
            private global::System.Data.DataColumn columnShiptoFax;
            
            private global::System.Data.DataColumn columnShiptoOtherPhone;
            
            private global::System.Data.DataColumn columnShiptoCreditLimit;
            
            private global::System.Data.DataColumn columnShiptostrAttention;
            
            private global::System.Data.DataColumn columnShiptoState;
            
            private global::System.Data.DataColumn columnShiptostrSalesperson;
            
            private global::System.Data.DataColumn columnShiptostrMethod;
            
            private global::System.Data.DataColumn columnShiptointBillingMethod;
            
            private global::System.Data.DataColumn columnShiptodtmStartDate;
            
            private global::System.Data.DataColumn columnShiptostrWebsite;
            
            private global::System.Data.DataColumn columnsStateLong;
            
            private global::System.Data.DataColumn columnShipTosStateLong;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public tblCustomerDataTable() {
                this.TableName = "tblCustomer";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void AddtblCustomerRow(tblCustomerRow row) {
                this.Rows.Add(row);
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
                this.columnGroupCode = new global::System.Data.DataColumn("GroupCode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnGroupCode);
                this.columnDiscountPercent = new global::System.Data.DataColumn("DiscountPercent", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDiscountPercent);
                this.columnActive = new global::System.Data.DataColumn("Active", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnActive);
                this.columnComments = new global::System.Data.DataColumn("Comments", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnComments);
                this.columnysnCreditHold = new global::System.Data.DataColumn("ysnCreditHold", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnysnCreditHold);
                this.columnstrHeldBy = new global::System.Data.DataColumn("strHeldBy", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnstrHeldBy);
                this.columndtmHeldDate = new global::System.Data.DataColumn("dtmHeldDate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndtmHeldDate);
                this.columnPaymentTerm = new global::System.Data.DataColumn("PaymentTerm", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPaymentTerm);
                this.columnPhone = new global::System.Data.DataColumn("Phone", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPhone);
                this.columnFax = new global::System.Data.DataColumn("Fax", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFax);
                this.columnOtherPhone = new global::System.Data.DataColumn("OtherPhone", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOtherPhone);
                this.columnCreditLimit = new global::System.Data.DataColumn("CreditLimit", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCreditLimit);
                this.columnstrAttention = new global::System.Data.DataColumn("strAttention", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnstrAttention);
                this.columnState = new global::System.Data.DataColumn("State", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnState);
                this.columnstrSalesperson = new global::System.Data.DataColumn("strSalesperson", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnstrSalesperson);
                this.columnstrMethod = new global::System.Data.DataColumn("strMethod", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnstrMethod);
                this.columndtmStartDate = new global::System.Data.DataColumn("dtmStartDate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndtmStartDate);
                this.columnstrWebsite = new global::System.Data.DataColumn("strWebsite", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnstrWebsite);
                this.columnShiptoCustomerID = new global::System.Data.DataColumn("ShiptoCustomerID", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnShiptoCustomerID);
                this.columnShiptoCompanyName = new global::System.Data.DataColumn("ShiptoCompanyName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnShiptoCompanyName);
                this.columnShiptoTypeofCustomer = new global::System.Data.DataColumn("ShiptoTypeofCustomer", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnShiptoTypeofCustomer);
                this.columnShiptoAddress1 = new global::System.Data.DataColumn("ShiptoAddress1", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnShiptoAddress1);
                this.columnShiptoAddress2 = new global::System.Data.DataColumn("ShiptoAddress2", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnShiptoAddress2);
                this.columnShiptoCity = new global::System.Data.DataColumn("ShiptoCity", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnShiptoCity);
                this.columnShiptoZipCode = new global::System.Data.DataColumn("ShiptoZipCode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnShiptoZipCode);
                this.columnShiptoCountry = new global::System.Data.DataColumn("ShiptoCountry", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnShiptoCountry);
                this.columnShiptostrRegionID = new global::System.Data.DataColumn("ShiptostrRegionID", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnShiptostrRegionID);
                this.columnShiptoEMail = new global::System.Data.DataColumn("ShiptoEMail", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnShiptoEMail);
                this.columnShiptoGroupCode = new global::System.Data.DataColumn("ShiptoGroupCode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnShiptoGroupCode);
                this.columnShiptoDiscountPercent = new global::System.Data.DataColumn("ShiptoDiscountPercent", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnShiptoDiscountPercent);
                this.columnShiptoActive = new global::System.Data.DataColumn("ShiptoActive", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnShiptoActive);
                this.columnShiptoComments = new global::System.Data.DataColumn("ShiptoComments", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnShiptoComments);
                this.columnShiptoysnCreditHold = new global::System.Data.DataColumn("ShiptoysnCreditHold", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnShiptoysnCreditHold);
                this.columnShiptostrHeldBy = new global::System.Data.DataColumn("ShiptostrHeldBy", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnShiptostrHeldBy);
                this.columnShiptodtmHeldDate = new global::System.Data.DataColumn("ShiptodtmHeldDate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnShiptodtmHeldDate);
                this.columnShiptoPhone = new global::System.Data.DataColumn("ShiptoPhone", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnShiptoPhone);
                this.columnShiptoFax = new global::System.Data.DataColumn("ShiptoFax", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnShiptoFax);
                this.columnShiptoOtherPhone = new global::System.Data.DataColumn("ShiptoOtherPhone", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnShiptoOtherPhone);
                this.columnShiptoCreditLimit = new global::System.Data.DataColumn("ShiptoCreditLimit", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnShiptoCreditLimit);
                this.columnShiptostrAttention = new global::System.Data.DataColumn("ShiptostrAttention", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnShiptostrAttention);
                this.columnShiptoState = new global::System.Data.DataColumn("ShiptoState", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnShiptoState);
                this.columnShiptostrSalesperson = new global::System.Data.DataColumn("ShiptostrSalesperson", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnShiptostrSalesperson);
                this.columnShiptostrMethod = new global::System.Data.DataColumn("ShiptostrMethod", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnShiptostrMethod);
                this.columnShiptointBillingMethod = new global::System.Data.DataColumn("ShiptointBillingMethod", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnShiptointBillingMethod);
                this.columnShiptodtmStartDate = new global::System.Data.DataColumn("ShiptodtmStartDate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnShiptodtmStartDate);
                this.columnShiptostrWebsite = new global::System.Data.DataColumn("ShiptostrWebsite", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnShiptostrWebsite);
                this.columnsStateLong = new global::System.Data.DataColumn("sStateLong", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnsStateLong);
                this.columnShipTosStateLong = new global::System.Data.DataColumn("ShipTosStateLong", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnShipTosStateLong);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public tblCustomerRow NewtblCustomerRow() {
                return ((tblCustomerRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new tblCustomerRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(tblCustomerRow);
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class tblCustomerMainDataTable : global::System.Data.TypedTableBase<tblCustomerMainRow> {
            
            private global::System.Data.DataColumn columnCustomerID;
            
            private global::System.Data.DataColumn columndblSubtotal;
            
            private global::System.Data.DataColumn columndblTotalTax;
            
            private global::System.Data.DataColumn columndblTotalDiscount;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public tblCustomerMainDataTable() {
                this.TableName = "tblCustomerMain";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void AddtblCustomerMainRow(tblCustomerMainRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            private void InitClass() {
                this.columnCustomerID = new global::System.Data.DataColumn("CustomerID", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCustomerID);
                this.columndblSubtotal = new global::System.Data.DataColumn("dblSubtotal", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndblSubtotal);
                this.columndblTotalTax = new global::System.Data.DataColumn("dblTotalTax", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndblTotalTax);
                this.columndblTotalDiscount = new global::System.Data.DataColumn("dblTotalDiscount", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndblTotalDiscount);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public tblCustomerMainRow NewtblCustomerMainRow() {
                return ((tblCustomerMainRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new tblCustomerMainRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(tblCustomerMainRow);
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class tblRequesterDataTable : global::System.Data.TypedTableBase<tblRequesterRow> {
            
            private global::System.Data.DataColumn columnFirstName;
            
            private global::System.Data.DataColumn columnMiddleInitial;
            
            private global::System.Data.DataColumn columnLastName;
            
            private global::System.Data.DataColumn columnComments;
            
            private global::System.Data.DataColumn columnPhone;
            
            private global::System.Data.DataColumn columnintExtension;
            
            private global::System.Data.DataColumn columnRequesterFax;
            
            private global::System.Data.DataColumn columnRequesterOtherPhone;
            
            private global::System.Data.DataColumn columnstrRequesterPager;
            
            private global::System.Data.DataColumn columnstrRequesterEmail;
            
            private global::System.Data.DataColumn columnstrRequesterTitle;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public tblRequesterDataTable() {
                this.TableName = "tblRequester";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void AddtblRequesterRow(tblRequesterRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            private void InitClass() {
                this.columnFirstName = new global::System.Data.DataColumn("FirstName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFirstName);
                this.columnMiddleInitial = new global::System.Data.DataColumn("MiddleInitial", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMiddleInitial);
                this.columnLastName = new global::System.Data.DataColumn("LastName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLastName);
                this.columnComments = new global::System.Data.DataColumn("Comments", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnComments);
                this.columnPhone = new global::System.Data.DataColumn("Phone", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPhone);
                this.columnintExtension = new global::System.Data.DataColumn("intExtension", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnintExtension);
                this.columnRequesterFax = new global::System.Data.DataColumn("RequesterFax", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRequesterFax);
                this.columnRequesterOtherPhone = new global::System.Data.DataColumn("RequesterOtherPhone", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRequesterOtherPhone);
                this.columnstrRequesterPager = new global::System.Data.DataColumn("strRequesterPager", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnstrRequesterPager);
                this.columnstrRequesterEmail = new global::System.Data.DataColumn("strRequesterEmail", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnstrRequesterEmail);
                this.columnstrRequesterTitle = new global::System.Data.DataColumn("strRequesterTitle", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnstrRequesterTitle);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public tblRequesterRow NewtblRequesterRow() {
                return ((tblRequesterRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new tblRequesterRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(tblRequesterRow);
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class tblDiscountDataTable : global::System.Data.TypedTableBase<tblDiscountRow> {
            
            private global::System.Data.DataColumn columnstrDescription;
            
            private global::System.Data.DataColumn columndblRate;
            
            private global::System.Data.DataColumn columndblAmount;
            
            private global::System.Data.DataColumn columndblExchangeRate;
            
            private global::System.Data.DataColumn columnstrCurrencySymbol;
            
            private global::System.Data.DataColumn columnCustomerID;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public tblDiscountDataTable() {
                this.TableName = "tblDiscount";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void AddtblDiscountRow(tblDiscountRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            private void InitClass() {
                this.columnstrDescription = new global::System.Data.DataColumn("strDescription", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnstrDescription);
                this.columndblRate = new global::System.Data.DataColumn("dblRate", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndblRate);
                this.columndblAmount = new global::System.Data.DataColumn("dblAmount", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndblAmount);
                this.columndblExchangeRate = new global::System.Data.DataColumn("dblExchangeRate", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndblExchangeRate);
                this.columnstrCurrencySymbol = new global::System.Data.DataColumn("strCurrencySymbol", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnstrCurrencySymbol);
                this.columnCustomerID = new global::System.Data.DataColumn("CustomerID", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCustomerID);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public tblDiscountRow NewtblDiscountRow() {
                return ((tblDiscountRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new tblDiscountRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(tblDiscountRow);
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class tblOtherChargesDataTable : global::System.Data.TypedTableBase<tblOtherChargesRow> {
            
            private global::System.Data.DataColumn columndblAmount;
            
            private global::System.Data.DataColumn columnstrDescription;
            
            private global::System.Data.DataColumn columndblPriceConverted;
            
            private global::System.Data.DataColumn columnlngOCID;
            
            private global::System.Data.DataColumn columnstrCurrencySymbol;
            
            private global::System.Data.DataColumn columnLineTaxRate;
            
            private global::System.Data.DataColumn columnCustomerID;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public tblOtherChargesDataTable() {
                this.TableName = "tblOtherCharges";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void AddtblOtherChargesRow(tblOtherChargesRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            private void InitClass() {
                this.columndblAmount = new global::System.Data.DataColumn("dblAmount", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndblAmount);
                this.columnstrDescription = new global::System.Data.DataColumn("strDescription", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnstrDescription);
                this.columndblPriceConverted = new global::System.Data.DataColumn("dblPriceConverted", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndblPriceConverted);
                this.columnlngOCID = new global::System.Data.DataColumn("lngOCID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnlngOCID);
                this.columnstrCurrencySymbol = new global::System.Data.DataColumn("strCurrencySymbol", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnstrCurrencySymbol);
                this.columnLineTaxRate = new global::System.Data.DataColumn("LineTaxRate", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLineTaxRate);
                this.columnCustomerID = new global::System.Data.DataColumn("CustomerID", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCustomerID);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public tblOtherChargesRow NewtblOtherChargesRow() {
                return ((tblOtherChargesRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new tblOtherChargesRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(tblOtherChargesRow);
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class tblExpensesDataTable : global::System.Data.TypedTableBase<tblExpensesRow> {
            
            private global::System.Data.DataColumn columnstrName;
            
            private global::System.Data.DataColumn columnstrDescription;
            
            private global::System.Data.DataColumn columndblCost;
            
            private global::System.Data.DataColumn columndblPrice;
            
            private global::System.Data.DataColumn columndblTax;
            
            private global::System.Data.DataColumn columnlngTaxCategoryID;
            
            private global::System.Data.DataColumn columnysnContract;
            
            private global::System.Data.DataColumn columnlngExpenseTypeID;
            
            private global::System.Data.DataColumn columndblPriceConverted;
            
            private global::System.Data.DataColumn columnlngExpID;
            
            private global::System.Data.DataColumn columndQuantity;
            
            private global::System.Data.DataColumn columndRetailPrice;
            
            private global::System.Data.DataColumn columnstrCurrencySymbol;
            
            private global::System.Data.DataColumn columnLineTaxRate;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public tblExpensesDataTable() {
                this.TableName = "tblExpenses";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void AddtblExpensesRow(tblExpensesRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            private void InitClass() {
                this.columnstrName = new global::System.Data.DataColumn("strName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnstrName);
                this.columnstrDescription = new global::System.Data.DataColumn("strDescription", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnstrDescription);
                this.columndblCost = new global::System.Data.DataColumn("dblCost", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndblCost);
                this.columndblPrice = new global::System.Data.DataColumn("dblPrice", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndblPrice);
                this.columndblTax = new global::System.Data.DataColumn("dblTax", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndblTax);
                this.columnlngTaxCategoryID = new global::System.Data.DataColumn("lngTaxCategoryID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnlngTaxCategoryID);
                this.columnysnContract = new global::System.Data.DataColumn("ysnContract", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnysnContract);
                this.columnlngExpenseTypeID = new global::System.Data.DataColumn("lngExpenseTypeID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnlngExpenseTypeID);
                this.columndblPriceConverted = new global::System.Data.DataColumn("dblPriceConverted", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndblPriceConverted);
                this.columnlngExpID = new global::System.Data.DataColumn("lngExpID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnlngExpID);
                this.columndQuantity = new global::System.Data.DataColumn("dQuantity", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndQuantity);
                this.columndRetailPrice = new global::System.Data.DataColumn("dRetailPrice", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndRetailPrice);
                this.columnstrCurrencySymbol = new global::System.Data.DataColumn("strCurrencySymbol", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnstrCurrencySymbol);
                this.columnLineTaxRate = new global::System.Data.DataColumn("LineTaxRate", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLineTaxRate);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public tblExpensesRow NewtblExpensesRow() {
                return ((tblExpensesRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new tblExpensesRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(tblExpensesRow);
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class tblTaskDataTable : global::System.Data.TypedTableBase<tblTaskRow> {
            
            private global::System.Data.DataColumn columnlngServiceTaskID;
            
            private global::System.Data.DataColumn columnTaskNumber;
            
            private global::System.Data.DataColumn columnTaskDescription;
            
            private global::System.Data.DataColumn columnWorkPerformed;
            
            private global::System.Data.DataColumn columnPMDone;
            
            private global::System.Data.DataColumn columnServiceType;
            
            private global::System.Data.DataColumn columnSerialNo;
            
            private global::System.Data.DataColumn columnSUDescription;
            
            private global::System.Data.DataColumn columnRequestDate;
            
            private global::System.Data.DataColumn columnServiceDate;
            
            private global::System.Data.DataColumn columnModelNo;
            
            private global::System.Data.DataColumn columnReqSO;
            
            private global::System.Data.DataColumn columnlngSECID;
            
            private global::System.Data.DataColumn columnstrLabourRateID;
            
            private global::System.Data.DataColumn columnintLabourIncludedFlag;
            
            private global::System.Data.DataColumn columnstrUnitID;
            
            private global::System.Data.DataColumn columnstrLocation;
            
            private global::System.Data.DataColumn columnstrServiceRequestID;
            
            private global::System.Data.DataColumn columnTechID;
            
            private global::System.Data.DataColumn columnTechName;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public tblTaskDataTable() {
                this.TableName = "tblTask";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void AddtblTaskRow(tblTaskRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            private void InitClass() {
                this.columnlngServiceTaskID = new global::System.Data.DataColumn("lngServiceTaskID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnlngServiceTaskID);
                this.columnTaskNumber = new global::System.Data.DataColumn("TaskNumber", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTaskNumber);
                this.columnTaskDescription = new global::System.Data.DataColumn("TaskDescription", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTaskDescription);
                this.columnWorkPerformed = new global::System.Data.DataColumn("WorkPerformed", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWorkPerformed);
                this.columnPMDone = new global::System.Data.DataColumn("PMDone", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPMDone);
                this.columnServiceType = new global::System.Data.DataColumn("ServiceType", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnServiceType);
                this.columnSerialNo = new global::System.Data.DataColumn("SerialNo", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSerialNo);
                this.columnSUDescription = new global::System.Data.DataColumn("SUDescription", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSUDescription);
                this.columnRequestDate = new global::System.Data.DataColumn("RequestDate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRequestDate);
                this.columnServiceDate = new global::System.Data.DataColumn("ServiceDate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnServiceDate);
                this.columnModelNo = new global::System.Data.DataColumn("ModelNo", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnModelNo);
                this.columnReqSO = new global::System.Data.DataColumn("ReqSO", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnReqSO);
                this.columnlngSECID = new global::System.Data.DataColumn("lngSECID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnlngSECID);
                this.columnstrLabourRateID = new global::System.Data.DataColumn("strLabourRateID", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnstrLabourRateID);
                this.columnintLabourIncludedFlag = new global::System.Data.DataColumn("intLabourIncludedFlag", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnintLabourIncludedFlag);
                this.columnstrUnitID = new global::System.Data.DataColumn("strUnitID", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnstrUnitID);
                this.columnstrLocation = new global::System.Data.DataColumn("strLocation", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnstrLocation);
                this.columnstrServiceRequestID = new global::System.Data.DataColumn("strServiceRequestID", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnstrServiceRequestID);
                this.columnTechID = new global::System.Data.DataColumn("TechID", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTechID);
                this.columnTechName = new global::System.Data.DataColumn("TechName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTechName);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public tblTaskRow NewtblTaskRow() {
                return ((tblTaskRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new tblTaskRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(tblTaskRow);
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class tblCustomFieldsDataTable : global::System.Data.TypedTableBase<tblCustomFieldsRow> {
            
            private global::System.Data.DataColumn columnlngTaskID;
            
            private global::System.Data.DataColumn columnstrLabel;
            
            private global::System.Data.DataColumn columnstrValue;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public tblCustomFieldsDataTable() {
                this.TableName = "tblCustomFields";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void AddtblCustomFieldsRow(tblCustomFieldsRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            private void InitClass() {
                this.columnlngTaskID = new global::System.Data.DataColumn("lngTaskID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnlngTaskID);
                this.columnstrLabel = new global::System.Data.DataColumn("strLabel", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnstrLabel);
                this.columnstrValue = new global::System.Data.DataColumn("strValue", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnstrValue);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public tblCustomFieldsRow NewtblCustomFieldsRow() {
                return ((tblCustomFieldsRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new tblCustomFieldsRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(tblCustomFieldsRow);
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class tblPBDetailsDataTable : global::System.Data.TypedTableBase<tblPBDetailsRow> {
            
            private global::System.Data.DataColumn columnlngSECID;
            
            private global::System.Data.DataColumn columnlngSEID;
            
            private global::System.Data.DataColumn columndblPeriodCharge;
            
            private global::System.Data.DataColumn columnstrSerialNumber;
            
            private global::System.Data.DataColumn columnstrUnitID;
            
            private global::System.Data.DataColumn columnsSEIPAddress;
            
            private global::System.Data.DataColumn columnsSELocation;
            
            private global::System.Data.DataColumn columnsSECustomerID;
            
            private global::System.Data.DataColumn columnstrModelClass;
            
            private global::System.Data.DataColumn columnstrModelNumber;
            
            private global::System.Data.DataColumn columndblPartsTaxable;
            
            private global::System.Data.DataColumn columndblLaborTaxable;
            
            private global::System.Data.DataColumn columndblTravelTaxable;
            
            private global::System.Data.DataColumn columndblNonTaxable;
            
            private global::System.Data.DataColumn columnstrMeterName;
            
            private global::System.Data.DataColumn columndblMeterCharge;
            
            private global::System.Data.DataColumn columnlngLastBilledReading;
            
            private global::System.Data.DataColumn columndtmLastBilledReadingDate;
            
            private global::System.Data.DataColumn columnlngCurrentReading;
            
            private global::System.Data.DataColumn columndtmCurrentReadingDate;
            
            private global::System.Data.DataColumn columnlngUnusedClicks;
            
            private global::System.Data.DataColumn columnlngClicksToBill;
            
            private global::System.Data.DataColumn columnlngSECStartReading;
            
            private global::System.Data.DataColumn columnlngClicksIncluded;
            
            private global::System.Data.DataColumn columnintClicksIncludedType;
            
            private global::System.Data.DataColumn columndblOverage;
            
            private global::System.Data.DataColumn columnlngLineNumber;
            
            private global::System.Data.DataColumn columndblTax;
            
            private global::System.Data.DataColumn columnsConMeterName;
            
            private global::System.Data.DataColumn columnstrLevelName;
            
            private global::System.Data.DataColumn columnsCostCenter;
            
            private global::System.Data.DataColumn columnsCustPO;
            
            private global::System.Data.DataColumn columnsHostname;
            
            private global::System.Data.DataColumn columnysnRO;
            
            private global::System.Data.DataColumn columnstrModemNumber;
            
            private global::System.Data.DataColumn columndblAccumulatedBase;
            
            private global::System.Data.DataColumn columnlngSEMID;
            
            private global::System.Data.DataColumn columnysnMainEquipment;
            
            private global::System.Data.DataColumn columnysnSEFirstMeter;
            
            private global::System.Data.DataColumn columndblExchangeRate;
            
            private global::System.Data.DataColumn columnstrCurrencySymbol;
            
            private global::System.Data.DataColumn columnClicksIncludedTerm;
            
            private global::System.Data.DataColumn columnClicksUsedTerm;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public tblPBDetailsDataTable() {
                this.TableName = "tblPBDetails";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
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
            public void AddtblPBDetailsRow(tblPBDetailsRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            private void InitClass() {
                this.columnlngSECID = new global::System.Data.DataColumn("lngSECID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnlngSECID);
                this.columnlngSEID = new global::System.Data.DataColumn("lngSEID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnlngSEID);
                this.columndblPeriodCharge = new global::System.Data.DataColumn("dblPeriodCharge", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndblPeriodCharge);
                this.columnstrSerialNumber = new global::System.Data.DataColumn("strSerialNumber", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnstrSerialNumber);
                this.columnstrUnitID = new global::System.Data.DataColumn("strUnitID", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnstrUnitID);
                this.columnsSEIPAddress = new global::System.Data.DataColumn("sSEIPAddress", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnsSEIPAddress);
                this.columnsSELocation = new global::System.Data.DataColumn("sSELocation", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnsSELocation);
                this.columnsSECustomerID = new global::System.Data.DataColumn("sSECustomerID", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnsSECustomerID);
                this.columnstrModelClass = new global::System.Data.DataColumn("strModelClass", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnstrModelClass);
                this.columnstrModelNumber = new global::System.Data.DataColumn("strModelNumber", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnstrModelNumber);
                this.columndblPartsTaxable = new global::System.Data.DataColumn("dblPartsTaxable", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndblPartsTaxable);
                this.columndblLaborTaxable = new global::System.Data.DataColumn("dblLaborTaxable", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndblLaborTaxable);
                this.columndblTravelTaxable = new global::System.Data.DataColumn("dblTravelTaxable", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndblTravelTaxable);
                this.columndblNonTaxable = new global::System.Data.DataColumn("dblNonTaxable", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndblNonTaxable);
                this.columnstrMeterName = new global::System.Data.DataColumn("strMeterName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnstrMeterName);
                this.columndblMeterCharge = new global::System.Data.DataColumn("dblMeterCharge", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndblMeterCharge);
                this.columnlngLastBilledReading = new global::System.Data.DataColumn("lngLastBilledReading", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnlngLastBilledReading);
                this.columndtmLastBilledReadingDate = new global::System.Data.DataColumn("dtmLastBilledReadingDate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndtmLastBilledReadingDate);
                this.columnlngCurrentReading = new global::System.Data.DataColumn("lngCurrentReading", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnlngCurrentReading);
                this.columndtmCurrentReadingDate = new global::System.Data.DataColumn("dtmCurrentReadingDate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndtmCurrentReadingDate);
                this.columnlngUnusedClicks = new global::System.Data.DataColumn("lngUnusedClicks", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnlngUnusedClicks);
                this.columnlngClicksToBill = new global::System.Data.DataColumn("lngClicksToBill", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnlngClicksToBill);
                this.columnlngSECStartReading = new global::System.Data.DataColumn("lngSECStartReading", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnlngSECStartReading);
                this.columnlngClicksIncluded = new global::System.Data.DataColumn("lngClicksIncluded", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnlngClicksIncluded);
                this.columnintClicksIncludedType = new global::System.Data.DataColumn("intClicksIncludedType", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnintClicksIncludedType);
                this.columndblOverage = new global::System.Data.DataColumn("dblOverage", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndblOverage);
                this.columnlngLineNumber = new global::System.Data.DataColumn("lngLineNumber", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnlngLineNumber);
                this.columndblTax = new global::System.Data.DataColumn("dblTax", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndblTax);
                this.columnsConMeterName = new global::System.Data.DataColumn("sConMeterName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnsConMeterName);
                this.columnstrLevelName = new global::System.Data.DataColumn("strLevelName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnstrLevelName);
                this.columnsCostCenter = new global::System.Data.DataColumn("sCostCenter", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnsCostCenter);
                this.columnsCustPO = new global::System.Data.DataColumn("sCustPO", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnsCustPO);
                this.columnsHostname = new global::System.Data.DataColumn("sHostname", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnsHostname);
                this.columnysnRO = new global::System.Data.DataColumn("ysnRO", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnysnRO);
                this.columnstrModemNumber = new global::System.Data.DataColumn("strModemNumber", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnstrModemNumber);
                this.columndblAccumulatedBase = new global::System.Data.DataColumn("dblAccumulatedBase", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndblAccumulatedBase);
                this.columnlngSEMID = new global::System.Data.DataColumn("lngSEMID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnlngSEMID);
                this.columnysnMainEquipment = new global::System.Data.DataColumn("ysnMainEquipment", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnysnMainEquipment);
                this.columnysnSEFirstMeter = new global::System.Data.DataColumn("ysnSEFirstMeter", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnysnSEFirstMeter);
                this.columndblExchangeRate = new global::System.Data.DataColumn("dblExchangeRate", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndblExchangeRate);
                this.columnstrCurrencySymbol = new global::System.Data.DataColumn("strCurrencySymbol", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnstrCurrencySymbol);
                this.columnClicksIncludedTerm = new global::System.Data.DataColumn("ClicksIncludedTerm", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnClicksIncludedTerm);
                this.columnClicksUsedTerm = new global::System.Data.DataColumn("ClicksUsedTerm", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnClicksUsedTerm);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public tblPBDetailsRow NewtblPBDetailsRow() {
                return ((tblPBDetailsRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new tblPBDetailsRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(tblPBDetailsRow);
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class tblConsolidatedSummaryDataTable : global::System.Data.TypedTableBase<tblConsolidatedSummaryRow> {
            
            private global::System.Data.DataColumn columnstrConsolidateName;
            
            private global::System.Data.DataColumn columnlngClicksToBill;
            
            private global::System.Data.DataColumn columndblOverage;
            
            private global::System.Data.DataColumn columnlngClicksIncluded;
            
            private global::System.Data.DataColumn columndblMeterCharge;
            
            private global::System.Data.DataColumn columndblTax;
            
            private global::System.Data.DataColumn columnCustomerID;
            
            private global::System.Data.DataColumn columnlngTotalCurrent;
            
            private global::System.Data.DataColumn columnlngTotalPrevious;
            
            private global::System.Data.DataColumn columndblTotalPeriodCharge;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public tblConsolidatedSummaryDataTable() {
                this.TableName = "tblConsolidatedSummary";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void AddtblConsolidatedSummaryRow(tblConsolidatedSummaryRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            private void InitClass() {
                this.columnstrConsolidateName = new global::System.Data.DataColumn("strConsolidateName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnstrConsolidateName);
                this.columnlngClicksToBill = new global::System.Data.DataColumn("lngClicksToBill", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnlngClicksToBill);
                this.columndblOverage = new global::System.Data.DataColumn("dblOverage", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndblOverage);
                this.columnlngClicksIncluded = new global::System.Data.DataColumn("lngClicksIncluded", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnlngClicksIncluded);
                this.columndblMeterCharge = new global::System.Data.DataColumn("dblMeterCharge", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndblMeterCharge);
                this.columndblTax = new global::System.Data.DataColumn("dblTax", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndblTax);
                this.columnCustomerID = new global::System.Data.DataColumn("CustomerID", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCustomerID);
                this.columnlngTotalCurrent = new global::System.Data.DataColumn("lngTotalCurrent", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnlngTotalCurrent);
                this.columnlngTotalPrevious = new global::System.Data.DataColumn("lngTotalPrevious", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnlngTotalPrevious);
                this.columndblTotalPeriodCharge = new global::System.Data.DataColumn("dblTotalPeriodCharge", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndblTotalPeriodCharge);
                this.columndblTotalPeriodCharge.DefaultValue = ((double)(0D));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public tblConsolidatedSummaryRow NewtblConsolidatedSummaryRow() {
                return ((tblConsolidatedSummaryRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new tblConsolidatedSummaryRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(tblConsolidatedSummaryRow);
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class tblTaxDataTable : global::System.Data.TypedTableBase<tblTaxRow> {
            
            private global::System.Data.DataColumn columnstrTaxName;
            
            private global::System.Data.DataColumn columndblTaxRate;
            
            private global::System.Data.DataColumn columndblTax;
            
            private global::System.Data.DataColumn columnTaxableAmount;
            
            private global::System.Data.DataColumn columnlngLineNumber;
            
            private global::System.Data.DataColumn columndblExchangeRate;
            
            private global::System.Data.DataColumn columnstrCurrencySymbol;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public tblTaxDataTable() {
                this.TableName = "tblTax";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void AddtblTaxRow(tblTaxRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            private void InitClass() {
                this.columnstrTaxName = new global::System.Data.DataColumn("strTaxName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnstrTaxName);
                this.columndblTaxRate = new global::System.Data.DataColumn("dblTaxRate", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndblTaxRate);
                this.columndblTax = new global::System.Data.DataColumn("dblTax", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndblTax);
                this.columnTaxableAmount = new global::System.Data.DataColumn("TaxableAmount", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTaxableAmount);
                this.columnlngLineNumber = new global::System.Data.DataColumn("lngLineNumber", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnlngLineNumber);
                this.columndblExchangeRate = new global::System.Data.DataColumn("dblExchangeRate", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndblExchangeRate);
                this.columnstrCurrencySymbol = new global::System.Data.DataColumn("strCurrencySymbol", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnstrCurrencySymbol);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public tblTaxRow NewtblTaxRow() {
                return ((tblTaxRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new tblTaxRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(tblTaxRow);
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class tblReportTaxDataTable : global::System.Data.TypedTableBase<tblReportTaxRow> {
            
            private global::System.Data.DataColumn columnTaxCode;
            
            private global::System.Data.DataColumn columnTaxSum;
            
            private global::System.Data.DataColumn columnCustomerID;
            
            private global::System.Data.DataColumn columndblExchangeRate;
            
            private global::System.Data.DataColumn columnstrCurrencySymbol;
            
            private global::System.Data.DataColumn columnstrDescription;
            
            private global::System.Data.DataColumn columndblAmount;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public tblReportTaxDataTable() {
                this.TableName = "tblReportTax";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void AddtblReportTaxRow(tblReportTaxRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            private void InitClass() {
                this.columnTaxCode = new global::System.Data.DataColumn("TaxCode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTaxCode);
                this.columnTaxSum = new global::System.Data.DataColumn("TaxSum", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTaxSum);
                this.columnCustomerID = new global::System.Data.DataColumn("CustomerID", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCustomerID);
                this.columndblExchangeRate = new global::System.Data.DataColumn("dblExchangeRate", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndblExchangeRate);
                this.columnstrCurrencySymbol = new global::System.Data.DataColumn("strCurrencySymbol", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnstrCurrencySymbol);
                this.columnstrDescription = new global::System.Data.DataColumn("strDescription", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnstrDescription);
                this.columndblAmount = new global::System.Data.DataColumn("dblAmount", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndblAmount);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public tblReportTaxRow NewtblReportTaxRow() {
                return ((tblReportTaxRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new tblReportTaxRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(tblReportTaxRow);
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class tblChargesDataTable : global::System.Data.TypedTableBase<tblChargesRow> {
            
            private global::System.Data.DataColumn columndblMeterCharge;
            
            private global::System.Data.DataColumn columndblPeriodCharge;
            
            private global::System.Data.DataColumn columnCustomerID;
            
            private global::System.Data.DataColumn columndblExchangeRate;
            
            private global::System.Data.DataColumn columnstrCurrencySymbol;
            
            private global::System.Data.DataColumn columndblTaxable;
            
            private global::System.Data.DataColumn columndblNonTaxable;
            
            private global::System.Data.DataColumn columndblOC;
            
            private global::System.Data.DataColumn columndblTax;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public tblChargesDataTable() {
                this.TableName = "tblCharges";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void AddtblChargesRow(tblChargesRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            private void InitClass() {
                this.columndblMeterCharge = new global::System.Data.DataColumn("dblMeterCharge", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndblMeterCharge);
                this.columndblPeriodCharge = new global::System.Data.DataColumn("dblPeriodCharge", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndblPeriodCharge);
                this.columnCustomerID = new global::System.Data.DataColumn("CustomerID", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCustomerID);
                this.columndblExchangeRate = new global::System.Data.DataColumn("dblExchangeRate", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndblExchangeRate);
                this.columnstrCurrencySymbol = new global::System.Data.DataColumn("strCurrencySymbol", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnstrCurrencySymbol);
                this.columndblTaxable = new global::System.Data.DataColumn("dblTaxable", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndblTaxable);
                this.columndblNonTaxable = new global::System.Data.DataColumn("dblNonTaxable", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndblNonTaxable);
                this.columndblOC = new global::System.Data.DataColumn("dblOC", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndblOC);
                this.columndblTax = new global::System.Data.DataColumn("dblTax", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndblTax);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public tblChargesRow NewtblChargesRow() {
                return ((tblChargesRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new tblChargesRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(tblChargesRow);
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class tblCustomSummaryDataTable : global::System.Data.TypedTableBase<tblCustomSummaryRow> {
            
            private global::System.Data.DataColumn columnString1;
            
            private global::System.Data.DataColumn columnString2;
            
            private global::System.Data.DataColumn columnInt1;
            
            private global::System.Data.DataColumn columnDouble1;
            
            private global::System.Data.DataColumn columnDouble2;
            
            private global::System.Data.DataColumn columnDouble3;
            
            private global::System.Data.DataColumn columnstrCurrencySymbol;
            
            private global::System.Data.DataColumn columndblExchangeRate;
            
            private global::System.Data.DataColumn columnCustomerID;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public tblCustomSummaryDataTable() {
                this.TableName = "tblCustomSummary";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void AddtblCustomSummaryRow(tblCustomSummaryRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            private void InitClass() {
                this.columnString1 = new global::System.Data.DataColumn("String1", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnString1);
                this.columnString2 = new global::System.Data.DataColumn("String2", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnString2);
                this.columnInt1 = new global::System.Data.DataColumn("Int1", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnInt1);
                this.columnDouble1 = new global::System.Data.DataColumn("Double1", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDouble1);
                this.columnDouble2 = new global::System.Data.DataColumn("Double2", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDouble2);
                this.columnDouble3 = new global::System.Data.DataColumn("Double3", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDouble3);
                this.columnstrCurrencySymbol = new global::System.Data.DataColumn("strCurrencySymbol", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnstrCurrencySymbol);
                this.columndblExchangeRate = new global::System.Data.DataColumn("dblExchangeRate", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndblExchangeRate);
                this.columnCustomerID = new global::System.Data.DataColumn("CustomerID", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCustomerID);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public tblCustomSummaryRow NewtblCustomSummaryRow() {
                return ((tblCustomSummaryRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new tblCustomSummaryRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(tblCustomSummaryRow);
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class tblPaymentsDataTable : global::System.Data.TypedTableBase<tblPaymentsRow> {
            
            private global::System.Data.DataColumn columnstrInvoiceNumber;
            
            private global::System.Data.DataColumn columndtmPaymentDate;
            
            private global::System.Data.DataColumn columndblAmount;
            
            private global::System.Data.DataColumn columnstrMethod;
            
            private global::System.Data.DataColumn columnstrReference;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public tblPaymentsDataTable() {
                this.TableName = "tblPayments";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void AddtblPaymentsRow(tblPaymentsRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            private void InitClass() {
                this.columnstrInvoiceNumber = new global::System.Data.DataColumn("strInvoiceNumber", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnstrInvoiceNumber);
                this.columndtmPaymentDate = new global::System.Data.DataColumn("dtmPaymentDate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndtmPaymentDate);
                this.columndblAmount = new global::System.Data.DataColumn("dblAmount", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndblAmount);
                this.columnstrMethod = new global::System.Data.DataColumn("strMethod", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnstrMethod);
                this.columnstrReference = new global::System.Data.DataColumn("strReference", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnstrReference);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public tblPaymentsRow NewtblPaymentsRow() {
                return ((tblPaymentsRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new tblPaymentsRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(tblPaymentsRow);
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class tblServiceEquipmentDataTable : global::System.Data.TypedTableBase<tblServiceEquipmentRow> {
            
            private global::System.Data.DataColumn columnlngSEID;
            
            private global::System.Data.DataColumn columnstrSerialNumber;
            
            private global::System.Data.DataColumn columnstrUnitID;
            
            private global::System.Data.DataColumn columnstrCustomerID;
            
            private global::System.Data.DataColumn columndtmMWEDate;
            
            private global::System.Data.DataColumn columnstrLocation;
            
            private global::System.Data.DataColumn columnstrModemNumber;
            
            private global::System.Data.DataColumn columndtmInstallDate;
            
            private global::System.Data.DataColumn columndtmPurchaseDate;
            
            private global::System.Data.DataColumn columnlngPMDays;
            
            private global::System.Data.DataColumn columndtmPMLastDate;
            
            private global::System.Data.DataColumn columndtmLastServiceDate;
            
            private global::System.Data.DataColumn columnmemNextCallComments;
            
            private global::System.Data.DataColumn columnstrSupplierID;
            
            private global::System.Data.DataColumn columnysnActive;
            
            private global::System.Data.DataColumn columnysnMetered;
            
            private global::System.Data.DataColumn columnstrLabourRateID;
            
            private global::System.Data.DataColumn columnstrTravelRateID;
            
            private global::System.Data.DataColumn columnintLabourIncludedFlag;
            
            private global::System.Data.DataColumn columnintTravelIncludedFlag;
            
            private global::System.Data.DataColumn columnintLabourSurchargeFlag;
            
            private global::System.Data.DataColumn columnintTravelSurchargeFlag;
            
            private global::System.Data.DataColumn columnintPMFrequencyFlag;
            
            private global::System.Data.DataColumn columnstrPMPeriod;
            
            private global::System.Data.DataColumn columndtmPMStartDate;
            
            private global::System.Data.DataColumn columnlngPMClicks;
            
            private global::System.Data.DataColumn columnlngPMLastMeter;
            
            private global::System.Data.DataColumn columndblCost;
            
            private global::System.Data.DataColumn columndblLabourSurcharge;
            
            private global::System.Data.DataColumn columndblTravelSurcharge;
            
            private global::System.Data.DataColumn columnlngMCMNID;
            
            private global::System.Data.DataColumn columndblMileagePrice;
            
            private global::System.Data.DataColumn columnysnPMFixedSchedule;
            
            private global::System.Data.DataColumn columnysnChild;
            
            private global::System.Data.DataColumn columnstrIPAddress;
            
            private global::System.Data.DataColumn columnstrSEEmail;
            
            private global::System.Data.DataColumn columnlngRequesterID;
            
            private global::System.Data.DataColumn columnysnSECompanyOwned;
            
            private global::System.Data.DataColumn columnstrDescription;
            
            private global::System.Data.DataColumn columnstrPONumber;
            
            private global::System.Data.DataColumn columnsUOM;
            
            private global::System.Data.DataColumn columnsClass;
            
            private global::System.Data.DataColumn columndblIncrement;
            
            private global::System.Data.DataColumn columndblCapacity;
            
            private global::System.Data.DataColumn columndblUncertainty;
            
            private global::System.Data.DataColumn columndblServiceCharge;
            
            private global::System.Data.DataColumn columnstrModelClass;
            
            private global::System.Data.DataColumn columnstrModelNumber;
            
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
            public void AddtblServiceEquipmentRow(tblServiceEquipmentRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            private void InitClass() {
                this.columnlngSEID = new global::System.Data.DataColumn("lngSEID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnlngSEID);
                this.columnstrSerialNumber = new global::System.Data.DataColumn("strSerialNumber", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnstrSerialNumber);
                this.columnstrUnitID = new global::System.Data.DataColumn("strUnitID", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnstrUnitID);
                this.columnstrCustomerID = new global::System.Data.DataColumn("strCustomerID", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnstrCustomerID);
                this.columndtmMWEDate = new global::System.Data.DataColumn("dtmMWEDate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndtmMWEDate);
                this.columnstrLocation = new global::System.Data.DataColumn("strLocation", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnstrLocation);
                this.columnstrModemNumber = new global::System.Data.DataColumn("strModemNumber", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnstrModemNumber);
                this.columndtmInstallDate = new global::System.Data.DataColumn("dtmInstallDate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndtmInstallDate);
                this.columndtmPurchaseDate = new global::System.Data.DataColumn("dtmPurchaseDate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndtmPurchaseDate);
                this.columnlngPMDays = new global::System.Data.DataColumn("lngPMDays", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnlngPMDays);
                this.columndtmPMLastDate = new global::System.Data.DataColumn("dtmPMLastDate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndtmPMLastDate);
                this.columndtmLastServiceDate = new global::System.Data.DataColumn("dtmLastServiceDate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndtmLastServiceDate);
                this.columnmemNextCallComments = new global::System.Data.DataColumn("memNextCallComments", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnmemNextCallComments);
                this.columnstrSupplierID = new global::System.Data.DataColumn("strSupplierID", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnstrSupplierID);
                this.columnysnActive = new global::System.Data.DataColumn("ysnActive", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnysnActive);
                this.columnysnMetered = new global::System.Data.DataColumn("ysnMetered", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnysnMetered);
                this.columnstrLabourRateID = new global::System.Data.DataColumn("strLabourRateID", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnstrLabourRateID);
                this.columnstrTravelRateID = new global::System.Data.DataColumn("strTravelRateID", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnstrTravelRateID);
                this.columnintLabourIncludedFlag = new global::System.Data.DataColumn("intLabourIncludedFlag", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnintLabourIncludedFlag);
                this.columnintTravelIncludedFlag = new global::System.Data.DataColumn("intTravelIncludedFlag", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnintTravelIncludedFlag);
                this.columnintLabourSurchargeFlag = new global::System.Data.DataColumn("intLabourSurchargeFlag", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnintLabourSurchargeFlag);
                this.columnintTravelSurchargeFlag = new global::System.Data.DataColumn("intTravelSurchargeFlag", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnintTravelSurchargeFlag);
                this.columnintPMFrequencyFlag = new global::System.Data.DataColumn("intPMFrequencyFlag", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnintPMFrequencyFlag);
                this.columnstrPMPeriod = new global::System.Data.DataColumn("strPMPeriod", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnstrPMPeriod);
                this.columndtmPMStartDate = new global::System.Data.DataColumn("dtmPMStartDate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndtmPMStartDate);
                this.columnlngPMClicks = new global::System.Data.DataColumn("lngPMClicks", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnlngPMClicks);
                this.columnlngPMLastMeter = new global::System.Data.DataColumn("lngPMLastMeter", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnlngPMLastMeter);
                this.columndblCost = new global::System.Data.DataColumn("dblCost", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndblCost);
                this.columndblLabourSurcharge = new global::System.Data.DataColumn("dblLabourSurcharge", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndblLabourSurcharge);
                this.columndblTravelSurcharge = new global::System.Data.DataColumn("dblTravelSurcharge", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndblTravelSurcharge);
                this.columnlngMCMNID = new global::System.Data.DataColumn("lngMCMNID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnlngMCMNID);
                this.columndblMileagePrice = new global::System.Data.DataColumn("dblMileagePrice", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndblMileagePrice);
                this.columnysnPMFixedSchedule = new global::System.Data.DataColumn("ysnPMFixedSchedule", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnysnPMFixedSchedule);
                this.columnysnChild = new global::System.Data.DataColumn("ysnChild", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnysnChild);
                this.columnstrIPAddress = new global::System.Data.DataColumn("strIPAddress", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnstrIPAddress);
                this.columnstrSEEmail = new global::System.Data.DataColumn("strSEEmail", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnstrSEEmail);
                this.columnlngRequesterID = new global::System.Data.DataColumn("lngRequesterID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnlngRequesterID);
                this.columnysnSECompanyOwned = new global::System.Data.DataColumn("ysnSECompanyOwned", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnysnSECompanyOwned);
                this.columnstrDescription = new global::System.Data.DataColumn("strDescription", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnstrDescription);
                this.columnstrPONumber = new global::System.Data.DataColumn("strPONumber", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnstrPONumber);
                this.columnsUOM = new global::System.Data.DataColumn("sUOM", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnsUOM);
                this.columnsClass = new global::System.Data.DataColumn("sClass", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnsClass);
                this.columndblIncrement = new global::System.Data.DataColumn("dblIncrement", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndblIncrement);
                this.columndblCapacity = new global::System.Data.DataColumn("dblCapacity", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndblCapacity);
                this.columndblUncertainty = new global::System.Data.DataColumn("dblUncertainty", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndblUncertainty);
                this.columndblServiceCharge = new global::System.Data.DataColumn("dblServiceCharge", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndblServiceCharge);
                this.columnstrModelClass = new global::System.Data.DataColumn("strModelClass", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnstrModelClass);
                this.columnstrModelNumber = new global::System.Data.DataColumn("strModelNumber", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnstrModelNumber);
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
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class tblUserTablesDataTable : global::System.Data.TypedTableBase<tblUserTablesRow> {
            
            private global::System.Data.DataColumn columnField1;
            
            private global::System.Data.DataColumn columnField2;
            
            private global::System.Data.DataColumn columnField3;
            
            private global::System.Data.DataColumn columnField4;
            
            private global::System.Data.DataColumn columnField5;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public tblUserTablesDataTable() {
                this.TableName = "tblUserTables";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void AddtblUserTablesRow(tblUserTablesRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            private void InitClass() {
                this.columnField1 = new global::System.Data.DataColumn("Field1", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnField1);
                this.columnField2 = new global::System.Data.DataColumn("Field2", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnField2);
                this.columnField3 = new global::System.Data.DataColumn("Field3", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnField3);
                this.columnField4 = new global::System.Data.DataColumn("Field4", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnField4);
                this.columnField5 = new global::System.Data.DataColumn("Field5", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnField5);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public tblUserTablesRow NewtblUserTablesRow() {
                return ((tblUserTablesRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new tblUserTablesRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(tblUserTablesRow);
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class tblUserSEC1DataTable : global::System.Data.TypedTableBase<tblUserSEC1Row> {
            
            private global::System.Data.DataColumn columnField1;
            
            private global::System.Data.DataColumn columnField2;
            
            private global::System.Data.DataColumn columnField3;
            
            private global::System.Data.DataColumn columnField4;
            
            private global::System.Data.DataColumn columnField5;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public tblUserSEC1DataTable() {
                this.TableName = "tblUserSEC1";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void AddtblUserSEC1Row(tblUserSEC1Row row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            private void InitClass() {
                this.columnField1 = new global::System.Data.DataColumn("Field1", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnField1);
                this.columnField2 = new global::System.Data.DataColumn("Field2", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnField2);
                this.columnField3 = new global::System.Data.DataColumn("Field3", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnField3);
                this.columnField4 = new global::System.Data.DataColumn("Field4", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnField4);
                this.columnField5 = new global::System.Data.DataColumn("Field5", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnField5);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public tblUserSEC1Row NewtblUserSEC1Row() {
                return ((tblUserSEC1Row)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new tblUserSEC1Row(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(tblUserSEC1Row);
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class tblMiscellaneousDataTable : global::System.Data.TypedTableBase<tblMiscellaneousRow> {
            
            private global::System.Data.DataColumn columnBillToAddress;
            
            private global::System.Data.DataColumn columnShipToAddress;
            
            private global::System.Data.DataColumn columnCompanyAddress;
            
            private global::System.Data.DataColumn columnCompanyName;
            
            private global::System.Data.DataColumn columnLogoFilePath;
            
            private global::System.Data.DataColumn columnReportType;
            
            private global::System.Data.DataColumn columnBankingInfo;
            
            private global::System.Data.DataColumn columnCurrencySymbol;
            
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
            private void InitClass() {
                this.columnBillToAddress = new global::System.Data.DataColumn("BillToAddress", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBillToAddress);
                this.columnShipToAddress = new global::System.Data.DataColumn("ShipToAddress", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnShipToAddress);
                this.columnCompanyAddress = new global::System.Data.DataColumn("CompanyAddress", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCompanyAddress);
                this.columnCompanyName = new global::System.Data.DataColumn("CompanyName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCompanyName);
                this.columnLogoFilePath = new global::System.Data.DataColumn("LogoFilePath", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLogoFilePath);
                this.columnReportType = new global::System.Data.DataColumn("ReportType", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnReportType);
                this.columnBankingInfo = new global::System.Data.DataColumn("BankingInfo", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBankingInfo);
                this.columnCurrencySymbol = new global::System.Data.DataColumn("CurrencySymbol", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCurrencySymbol);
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
        public partial class tblCustomerRow : global::System.Data.DataRow {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal tblCustomerRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class tblCustomerMainRow : global::System.Data.DataRow {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal tblCustomerMainRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class tblRequesterRow : global::System.Data.DataRow {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal tblRequesterRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class tblDiscountRow : global::System.Data.DataRow {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal tblDiscountRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class tblOtherChargesRow : global::System.Data.DataRow {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal tblOtherChargesRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class tblExpensesRow : global::System.Data.DataRow {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal tblExpensesRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class tblTaskRow : global::System.Data.DataRow {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal tblTaskRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class tblCustomFieldsRow : global::System.Data.DataRow {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal tblCustomFieldsRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class tblPBDetailsRow : global::System.Data.DataRow {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal tblPBDetailsRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class tblConsolidatedSummaryRow : global::System.Data.DataRow {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal tblConsolidatedSummaryRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class tblTaxRow : global::System.Data.DataRow {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal tblTaxRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class tblReportTaxRow : global::System.Data.DataRow {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal tblReportTaxRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class tblChargesRow : global::System.Data.DataRow {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal tblChargesRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class tblCustomSummaryRow : global::System.Data.DataRow {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal tblCustomSummaryRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class tblPaymentsRow : global::System.Data.DataRow {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal tblPaymentsRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class tblServiceEquipmentRow : global::System.Data.DataRow {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal tblServiceEquipmentRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class tblUserTablesRow : global::System.Data.DataRow {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal tblUserTablesRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class tblUserSEC1Row : global::System.Data.DataRow {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal tblUserSEC1Row(global::System.Data.DataRowBuilder rb) : 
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
        public class tblInvoiceRowChangeEvent : global::System.EventArgs {
            
            private tblInvoiceRow eventRow;
            
            private global::System.Data.DataRowAction eventAction;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public tblInvoiceRowChangeEvent(tblInvoiceRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public tblInvoiceRow Row {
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
