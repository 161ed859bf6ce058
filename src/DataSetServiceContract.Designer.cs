namespace ZenriLia {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    [global::System.Serializable()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedDataSetSchema")]
    [global::System.Xml.Serialization.XmlRootAttribute("DataSetServiceContract")]
    [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.DataSet")]
    public partial class DataSetServiceContract : global::System.Data.DataSet {
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class tblContractRow : global::System.Data.DataRow {
            
            private tblContractDataTable tabletblContract;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsdtmDateAddedNull() {
                return this.IsNull(this.tabletblContract.dtmDateAddedColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetdtmDateAddedNull() {
                this[this.tabletblContract.dtmDateAddedColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsintIncreaseTypeNull() {
                return this.IsNull(this.tabletblContract.intIncreaseTypeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetintIncreaseTypeNull() {
                this[this.tabletblContract.intIncreaseTypeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsintRenewalTypeNull() {
                return this.IsNull(this.tabletblContract.intRenewalTypeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetintRenewalTypeNull() {
                this[this.tabletblContract.intRenewalTypeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IssIncreaseIntervalNull() {
                return this.IsNull(this.tabletblContract.sIncreaseIntervalColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetsIncreaseIntervalNull() {
                this[this.tabletblContract.sIncreaseIntervalColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsysnAutoIncreaseNull() {
                return this.IsNull(this.tabletblContract.ysnAutoIncreaseColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetysnAutoIncreaseNull() {
                this[this.tabletblContract.ysnAutoIncreaseColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsdtmLastIncreasedDateNull() {
                return this.IsNull(this.tabletblContract.dtmLastIncreasedDateColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetdtmLastIncreasedDateNull() {
                this[this.tabletblContract.dtmLastIncreasedDateColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsdtmNextIncreaseDateNull() {
                return this.IsNull(this.tabletblContract.dtmNextIncreaseDateColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetdtmNextIncreaseDateNull() {
                this[this.tabletblContract.dtmNextIncreaseDateColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsdblAutoIncreaseNull() {
                return this.IsNull(this.tabletblContract.dblAutoIncreaseColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetdblAutoIncreaseNull() {
                this[this.tabletblContract.dblAutoIncreaseColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsdblRenewalIncreaseNull() {
                return this.IsNull(this.tabletblContract.dblRenewalIncreaseColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetdblRenewalIncreaseNull() {
                this[this.tabletblContract.dblRenewalIncreaseColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsdblBaseIncreaseRateNull() {
                return this.IsNull(this.tabletblContract.dblBaseIncreaseRateColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetdblBaseIncreaseRateNull() {
                this[this.tabletblContract.dblBaseIncreaseRateColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsdblAdditionalIncreaseRateNull() {
                return this.IsNull(this.tabletblContract.dblAdditionalIncreaseRateColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetdblAdditionalIncreaseRateNull() {
                this[this.tabletblContract.dblAdditionalIncreaseRateColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsdblMeterIncreaseRateNull() {
                return this.IsNull(this.tabletblContract.dblMeterIncreaseRateColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetdblMeterIncreaseRateNull() {
                this[this.tabletblContract.dblMeterIncreaseRateColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsstrPartsNull() {
                return this.IsNull(this.tabletblContract.strPartsColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetstrPartsNull() {
                this[this.tabletblContract.strPartsColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsdblOtherChargeNull() {
                return this.IsNull(this.tabletblContract.dblOtherChargeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetdblOtherChargeNull() {
                this[this.tabletblContract.dblOtherChargeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsNumberOfBillingsNull() {
                return this.IsNull(this.tabletblContract.NumberOfBillingsColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetNumberOfBillingsNull() {
                this[this.tabletblContract.NumberOfBillingsColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsLabourHoursIncludedTextNull() {
                return this.IsNull(this.tabletblContract.LabourHoursIncludedTextColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetLabourHoursIncludedTextNull() {
                this[this.tabletblContract.LabourHoursIncludedTextColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsLabourSurchargeTextNull() {
                return this.IsNull(this.tabletblContract.LabourSurchargeTextColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetLabourSurchargeTextNull() {
                this[this.tabletblContract.LabourSurchargeTextColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsTravelHoursIncludedTextNull() {
                return this.IsNull(this.tabletblContract.TravelHoursIncludedTextColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetTravelHoursIncludedTextNull() {
                this[this.tabletblContract.TravelHoursIncludedTextColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsTravelSurchargeTextNull() {
                return this.IsNull(this.tabletblContract.TravelSurchargeTextColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetTravelSurchargeTextNull() {
                this[this.tabletblContract.TravelSurchargeTextColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool IsdblTaxNull() {
                return this.IsNull(this.tabletblContract.dblTaxColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void SetdblTaxNull() {
                this[this.tabletblContract.dblTaxColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public tblLocationRow[] GettblLocationRows() {
                if ((this.Table.ChildRelations["tblServiceEquipmentContract_tblEquipmentLocation"] == null)) {
                    return new tblLocationRow[0];
                }
                else {
                    return ((tblLocationRow[])(base.GetChildRows(this.Table.ChildRelations["tblServiceEquipmentContract_tblEquipmentLocation"])));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public tblSummaryMeterRow[] GettblSummaryMeterRows() {
                if ((this.Table.ChildRelations["tblContract_tblSummaryMeter"] == null)) {
                    return new tblSummaryMeterRow[0];
                }
                else {
                    return ((tblSummaryMeterRow[])(base.GetChildRows(this.Table.ChildRelations["tblContract_tblSummaryMeter"])));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public tblOtherChargesRow[] GettblOtherChargesRows() {
                if ((this.Table.ChildRelations["tblContract_tblOtherCharges"] == null)) {
                    return new tblOtherChargesRow[0];
                }
                else {
                    return ((tblOtherChargesRow[])(base.GetChildRows(this.Table.ChildRelations["tblContract_tblOtherCharges"])));
                }
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class tblEquipmentRow : global::System.Data.DataRow {
            
            private tblEquipmentDataTable tabletblEquipment;
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            internal tblEquipmentRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tabletblEquipment = ((tblEquipmentDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public int lngSEID {
                get {
                    return ((int)(this[this.tabletblEquipment.lngSEIDColumn]));
                }
                set {
                    this[this.tabletblEquipment.lngSEIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public string strSerialNumber {
                get {
                    try {
                        return ((string)(this[this.tabletblEquipment.strSerialNumberColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'strSerialNumber\' in table \'tblEquipment\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblEquipment.strSerialNumberColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public string strUnitID {
                get {
                    try {
                        return ((string)(this[this.tabletblEquipment.strUnitIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'strUnitID\' in table \'tblEquipment\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblEquipment.strUnitIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public string strCustomerID {
                get {
                    try {
                        return ((string)(this[this.tabletblEquipment.strCustomerIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'strCustomerID\' in table \'tblEquipment\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblEquipment.strCustomerIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public System.DateTime dtmMWEDate {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tabletblEquipment.dtmMWEDateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'dtmMWEDate\' in table \'tblEquipment\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblEquipment.dtmMWEDateColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public string strLocation {
                get {
                    try {
                        return ((string)(this[this.tabletblEquipment.strLocationColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'strLocation\' in table \'tblEquipment\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblEquipment.strLocationColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public string strModemNumber {
                get {
                    try {
                        return ((string)(this[this.tabletblEquipment.strModemNumberColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'strModemNumber\' in table \'tblEquipment\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblEquipment.strModemNumberColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public System.DateTime dtmInstallDate {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tabletblEquipment.dtmInstallDateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'dtmInstallDate\' in table \'tblEquipment\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblEquipment.dtmInstallDateColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public System.DateTime dtmPurchaseDate {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tabletblEquipment.dtmPurchaseDateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'dtmPurchaseDate\' in table \'tblEquipment\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblEquipment.dtmPurchaseDateColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public int lngPMDays {
                get {
                    try {
                        return ((int)(this[this.tabletblEquipment.lngPMDaysColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'lngPMDays\' in table \'tblEquipment\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblEquipment.lngPMDaysColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public System.DateTime dtmPMLastDate {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tabletblEquipment.dtmPMLastDateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'dtmPMLastDate\' in table \'tblEquipment\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblEquipment.dtmPMLastDateColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public System.DateTime dtmLastServiceDate {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tabletblEquipment.dtmLastServiceDateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'dtmLastServiceDate\' in table \'tblEquipment\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblEquipment.dtmLastServiceDateColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public string memNextCallComments {
                get {
                    try {
                        return ((string)(this[this.tabletblEquipment.memNextCallCommentsColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'memNextCallComments\' in table \'tblEquipment\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblEquipment.memNextCallCommentsColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public string strSupplierID {
                get {
                    try {
                        return ((string)(this[this.tabletblEquipment.strSupplierIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'strSupplierID\' in table \'tblEquipment\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblEquipment.strSupplierIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool ysnActive {
                get {
                    try {
                        return ((bool)(this[this.tabletblEquipment.ysnActiveColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ysnActive\' in table \'tblEquipment\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblEquipment.ysnActiveColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public bool ysnMetered {
                get {
                    try {
                        return ((bool)(this[this.tabletblEquipment.ysnMeteredColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ysnMetered\' in table \'tblEquipment\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblEquipment.ysnMeteredColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public string strLabourRateID {
                get {
                    try {
                        return ((string)(this[this.tabletblEquipment.strLabourRateIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'strLabourRateID\' in table \'tblEquipment\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblEquipment.strLabourRateIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public string strTravelRateID {
                get {
                    try {
                        return ((string)(this[this.tabletblEquipment.strTravelRateIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'strTravelRateID\' in table \'tblEquipment\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblEquipment.strTravelRateIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public short intLabourIncludedFlag {
                get {
                    try {
                        return ((short)(this[this.tabletblEquipment.intLabourIncludedFlagColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'intLabourIncludedFlag\' in table \'tblEquipment\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblEquipment.intLabourIncludedFlagColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public short intTravelIncludedFlag {
                get {
                    try {
                        return ((short)(this[this.tabletblEquipment.intTravelIncludedFlagColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'intTravelIncludedFlag\' in table \'tblEquipment\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblEquipment.intTravelIncludedFlagColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public short intLabourSurchargeFlag {
                get {
                    try {
                        return ((short)(this[this.tabletblEquipment.intLabourSurchargeFlagColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'intLabourSurchargeFlag\' in table \'tblEquipment\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblEquipment.intLabourSurchargeFlagColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public short intTravelSurchargeFlag {
                get {
                    try {
                        return ((short)(this[this.tabletblEquipment.intTravelSurchargeFlagColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'intTravelSurchargeFlag\' in table \'tblEquipment\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblEquipment.intTravelSurchargeFlagColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public short intPMFrequencyFlag {
                get {
                    try {
                        return ((short)(this[this.tabletblEquipment.intPMFrequencyFlagColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'intPMFrequencyFlag\' in table \'tblEquipment\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblEquipment.intPMFrequencyFlagColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public string strPMPeriod {
                get {
                    try {
                        return ((string)(this[this.tabletblEquipment.strPMPeriodColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'strPMPeriod\' in table \'tblEquipment\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblEquipment.strPMPeriodColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public System.DateTime dtmPMStartDate {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tabletblEquipment.dtmPMStartDateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'dtmPMStartDate\' in table \'tblEquipment\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblEquipment.dtmPMStartDateColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCode()]
            [global::System.CodeDom.Compiler.GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public int lngPMClicks {
                get {
                    try {
                        return ((int)(this[this.tabletblEquipment.lngPMClicksColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'lngPMClicks\' in table \'tblEquipment\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblEquipment.lngPMClicksColumn] = value;
                }
            }
        }
    }
}

#pragma warning restore 1591
