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
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedTableSchema")]
        public partial class tblInvoiceDataTable : global::System.Data.TypedTableBase<tblInvoiceRow> {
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
    }
}

#pragma warning restore 1591
