-- Stand-in for the application's SQL Server database: the tables and columns that the code
-- reads, spelled as the code spells them, with types that give the same .NET types as SQL Server
-- (bit -> boolean, int -> integer, smallint -> smallint, float -> double precision,
-- money/decimal -> numeric, datetime -> timestamp, text kinds -> varchar/text).
CREATE SCHEMA IF NOT EXISTS dbo;

-- The database's own function: a date plus a time of day kept as a fraction of a day.
CREATE FUNCTION dbo."GetDateTime"(dtmDate timestamp, dblTime double precision) RETURNS timestamp
    AS 'SELECT date_trunc(''minute'', CAST($1 AS date) + COALESCE($2, 0) * interval ''1 day'' + interval ''30 seconds'')'
    LANGUAGE sql IMMUTABLE;

CREATE TABLE "tblReportCategory" (
    "Category" integer PRIMARY KEY,
    "CategoryName" varchar(50)
);

CREATE TABLE "tblReport" (
    "lngID" integer PRIMARY KEY,
    "sReportPath" varchar(255),
    "FunctionName" varchar(100),
    "lngCategoryID" integer,
    "ysnXMLDataset" boolean NOT NULL DEFAULT false,
    "lngExtended" integer DEFAULT 0,
    "lngDateIdentifier" integer DEFAULT 0,
    "RangeType" varchar(50),
    "lngDateRangeField" integer DEFAULT 0,
    "lngStatusType" integer DEFAULT 0
);

CREATE TABLE "tblReportType" (
    "sType" varchar(50),
    "lngDefaultID" integer
);

CREATE TABLE "tblPreferencesDefaultReports" (
    "sCRMReportPath_UNC" varchar(255),
    "LogoFilePath" varchar(255),
    "ysnShowCompanyName" boolean NOT NULL DEFAULT true
);

CREATE TABLE "tblOptions" (
    "BeginWorkDay" timestamp,
    "BeginWorkWeek" smallint,
    "EndWorkDay" timestamp,
    "EndWorkWeek" smallint,
    "intCPCDecimals" integer,
    "memSECHeader" text,
    "memWarrantyText" text,
    "ServiceSlogan" varchar(255),
    "strLogFilePath" varchar(255),
    "ysnHideCostPerCopy" boolean,
    "ysnHideLaborTravel" boolean,
    "ysnHideLaborTravelZero" boolean,
    "ysnHidePartsText" boolean,
    "ysnPrintPaymentInfo" boolean
);

CREATE TABLE "tblAccounting_Preferences" (
    "strExportFile1" varchar(255)
);

CREATE TABLE "tblBEerrorlog" (
    "dtmDate" timestamp,
    "lngErrorNumber" integer,
    "lngKeyID" integer,
    "strCurrentDB" varchar(255),
    "strErrorMessage" varchar(255),
    "strObjectName" varchar(255),
    "strObjectType" varchar(255),
    "strUserName" varchar(255)
);

CREATE TABLE "tblBillTo" (
    "BillToID" varchar(255),
    "CustomerID" varchar(255)
);

CREATE TABLE "tblCategory" (
    "CategoryID" integer,
    "Comments" varchar(255),
    "Name" varchar(255),
    "SortOrder" integer,
    "TrackUsage" boolean,
    "ysnServUnit" boolean
);

CREATE TABLE "tblContract" (
    "dblMileagePrice" double precision,
    "lngTaxCategoryID" integer,
    "strContractID" varchar(255),
    "strDescription" varchar(255),
    "ysnIgnorePBs" boolean
);

CREATE TABLE "tblContractCategory" (
    "CategoryID" integer,
    "ContractID" varchar(255),
    "dblUsageLimit" double precision
);

CREATE TABLE "tblCreditMemo" (
    "dblDiscount" double precision,
    "dblExchangeRate" double precision,
    "dblSubTotal" double precision,
    "dblTax" double precision,
    "dtmDate" timestamp,
    "dtmLastModified" timestamp,
    "lBillToID" integer,
    "lngCurrencyID" integer,
    "lngID" integer,
    "lngRefundTermID" integer,
    "lngRequesterID" integer,
    "lngSalesmanKeyID" integer,
    "lngWarehouseID" integer,
    "lShipToID" integer,
    "memComments" text,
    "sLastModifiedUser" varchar(255),
    "strCreditNumber" varchar(255),
    "strCustomerPO" varchar(255),
    "strInvoiceNumber" varchar(255),
    "strShippedVia" varchar(255),
    "strStatus" varchar(255),
    "strType" varchar(255),
    "ysnApproved" boolean,
    "ysnExported" boolean,
    "ysnPrinted" boolean
);

CREATE TABLE "tblCreditMemoLineItem" (
    "dblDiscount" double precision,
    "dblDiscountConverted" double precision,
    "dblPrice" double precision,
    "dblPriceConverted" double precision,
    "dblQtyInvoice" double precision,
    "dblQtyReturned" double precision,
    "dblTax" double precision,
    "dblTaxConverted" double precision,
    "lngLineNumber" integer,
    "strCreditNumber" varchar(255),
    "strDescription" varchar(255),
    "strItemNumber" varchar(255),
    "strSerialNumber" varchar(255),
    "strUnit" varchar(255),
    "ysnSerialized" boolean,
    "ysnOC" boolean
);

CREATE TABLE "tblCreditMemoLineItemDiscount" (
    "dblAmount" double precision,
    "dblRate" double precision,
    "lngLineNumber" integer,
    "strDescription" varchar(255)
);

CREATE TABLE "tblCreditMemoLineItemTaxDetail" (
    "dblTax" double precision,
    "dblTaxRate" double precision,
    "lngLineNumber" integer,
    "strTaxName" varchar(255)
);

CREATE TABLE "tblCurrency" (
    "dblExchangeRate" double precision,
    "lngCurrencyID" integer,
    "sSymbol" varchar(255)
);

CREATE TABLE "tblCustomers" (
    "Active" boolean,
    "Address1" varchar(255),
    "Address2" varchar(255),
    "City" varchar(255),
    "Comments" varchar(255),
    "CompanyName" varchar(255),
    "Country" varchar(255),
    "CreditLimit" numeric(19,4),
    "CustomerID" varchar(255),
    "dblLabourSurcharge" double precision,
    "dblTravelSurcharge" double precision,
    "DiscountPercent" double precision,
    "dtmHeldDate" timestamp,
    "dtmStartDate" timestamp,
    "EMail" varchar(255),
    "Fax" varchar(255),
    "intBillingMethod" integer,
    "intLabourSurchargeFlag" integer,
    "intLongDistance" integer,
    "intTravelSurchargeFlag" integer,
    "lngCurrencyID" integer,
    "lngCustomerID" integer,
    "lngPaymentTypeID" integer,
    "OtherPhone" varchar(255),
    "Phone" varchar(255),
    "PriceID" integer,
    "QtyPricing" boolean,
    "sCustomerPassword" varchar(255),
    "State" varchar(255),
    "strAttention" varchar(255),
    "strDefaultPaymentTerm" varchar(255),
    "strFaxNumber" varchar(255),
    "strHeldBy" varchar(255),
    "strPhoneNumber" varchar(255),
    "strRegionID" varchar(255),
    "strSalesperson" varchar(255),
    "strWebsite" varchar(255),
    "TaxGroupID" integer,
    "TypeofCustomer" varchar(255),
    "ysnCreditHold" boolean,
    "ysnExported" boolean,
    "ysnModified" boolean,
    "ysnProspect" boolean,
    "ysnSometimesBillto" boolean,
    "ysnVIP" boolean,
    "ysnWebActive" boolean,
    "ZipCode" varchar(255)
);

CREATE TABLE "tblDocuments" (
    "iAreaID" integer,
    "sNotes" varchar(255),
    "sPath" varchar(255),
    "sTransactionID" varchar(255)
);

CREATE TABLE "tblExpenseTypes" (
    "lngExpenseTypeID" integer,
    "lngTaxCategoryID" integer,
    "strName" varchar(255)
);

CREATE TABLE "tblFilteri" (
    "sFilterID" varchar(255)
);

CREATE TABLE "tblFilteriRow" (
    "P10" varchar(255),
    "P11" varchar(255),
    "P12" varchar(255),
    "P13" varchar(255),
    "P14" varchar(255),
    "P15" varchar(255),
    "P16" varchar(255),
    "P17" varchar(255),
    "P18" varchar(255),
    "P19" varchar(255),
    "P20" varchar(255),
    "P8" varchar(255),
    "P9" varchar(255)
);

CREATE TABLE "tblHoliday" (
    "Date" timestamp
);

CREATE TABLE "tblInventory" (
    "CategoryID" integer,
    "Cost" double precision,
    "dblContractYield" double precision,
    "dblLastCost" double precision,
    "dblQIS" double precision,
    "Description" varchar(255),
    "iItemType" integer,
    "ItemNumber" varchar(255),
    "lngInventoryID" integer,
    "lngMCMNID" integer,
    "lngTaxCategoryID" integer,
    "memComments" text,
    "Retail" double precision,
    "Serialized" boolean,
    "SupplierID" varchar(255),
    "SupplierPartNumber" varchar(255),
    "UnitofMeasure" varchar(255),
    "ysnCategoryPrefix" boolean,
    "ysnExported" boolean,
    "ysnRepairable" boolean,
    "ysnShowInCP" boolean
);

CREATE TABLE "tblInventoryFaultyParts" (
    "dblQuantity" double precision,
    "ItemNumber" varchar(255),
    "lngTaskID" integer,
    "strDescription" varchar(255),
    "ysnReserved" boolean
);

CREATE TABLE "tblInventoryKitsDetail" (
    "dblQty" double precision,
    "Description" varchar(255),
    "ItemNumber" varchar(255),
    "lngKitID" integer
);

CREATE TABLE "tblInventorySerialized" (
    "Contact" varchar(255),
    "Cost" double precision,
    "Customer" varchar(255),
    "DateReceived" timestamp,
    "ExpectedReturnDate" timestamp,
    "ItemNumber" varchar(255),
    "KeyID" integer,
    "ManufacturerWarrantyEndDate" timestamp,
    "Representative" varchar(255),
    "Retail" double precision,
    "RMAInternal" varchar(255),
    "RMAManufacturer" varchar(255),
    "SerialNumber" varchar(255),
    "Status" varchar(255),
    "StatusDate" timestamp,
    "StatusDescription" varchar(255),
    "StatusEndDate" timestamp,
    "StatusStartDate" timestamp,
    "strLocation" varchar(255),
    "strUnitID" varchar(255),
    "SubStatus" varchar(255),
    "SupplierID" varchar(255),
    "WarehouseID" varchar(255)
);

CREATE TABLE "tblInventoryStockProf" (
    "ItemNumber" varchar(255),
    "KeyID" integer,
    "LastInventoryDate" timestamp,
    "QuantityInStock" double precision,
    "ReorderPoint" double precision,
    "ReorderQuantity" double precision,
    "strBinLocation" varchar(255),
    "WarehouseID" varchar(255)
);

CREATE TABLE "tblInvoice" (
    "dblDiscount" numeric(19,4),
    "dblExchangeRate" double precision,
    "dblExpense" numeric(19,4),
    "dblOC" numeric(19,4),
    "dblSubTotal" numeric(19,4),
    "dblTax" numeric(19,4),
    "dtmDate" timestamp,
    "dtmLastModified" timestamp,
    "intProjectInvoiceType" integer,
    "iVoidMethod" integer,
    "lngConsolidateID" integer,
    "lngCurrencyID" integer,
    "lngID" integer,
    "lngRecordStatus" integer,
    "lngRequesterID" integer,
    "lngSECID" integer,
    "lngSEID" integer,
    "lngTransactionTypeID" integer,
    "memComments" text,
    "sCreatedUser" varchar(255),
    "sDeptReference" varchar(255),
    "sLastModifiedUser" varchar(255),
    "strBillTo" varchar(255),
    "strCustomerPO" varchar(255),
    "strInvoiceNumber" varchar(255),
    "strOrderSource" varchar(255),
    "strPaymentTerms" varchar(255),
    "strSalesman" varchar(255),
    "strSalesOrderNumber" varchar(255),
    "strShippedVia" varchar(255),
    "strShipTo" varchar(255),
    "strStatus" varchar(255),
    "strTyp" varchar(255),
    "strType" varchar(255),
    "sVoidUser" varchar(255),
    "ysnArchived" boolean,
    "ysnExported" boolean,
    "ysnPaidInFull" boolean,
    "ysnPrinted" boolean,
    "ysnSECompanyOwned" boolean,
    "ysnShipToTax" boolean,
    "ysnTaxByLineItem" boolean,
    "ysnTaxOnTax" boolean
);

CREATE TABLE "tblInvoiceConsolidated" (
    "dtmDate" timestamp,
    "lngConsolidateID" integer,
    "memConsolidatedText" text,
    "sCustomerPO" varchar(255),
    "strConsolidateNumber" varchar(255)
);

CREATE TABLE "tblInvoiceConsolidatedDetail" (
    "lngConsolidateID" integer,
    "strInvoiceNumber" varchar(255)
);

CREATE TABLE "tblInvoiceExpenses" (
    "dblCost" double precision,
    "dblPrice" double precision,
    "dblPriceConverted" double precision,
    "dblTax" double precision,
    "dQuantity" double precision,
    "dRetailPrice" double precision,
    "lngExpenseTypeID" integer,
    "lngExpID" integer,
    "lngTaxCategoryID" integer,
    "strDescription" varchar(255),
    "strInvoiceNumber" varchar(255),
    "ysnContract" boolean
);

CREATE TABLE "tblInvoiceExpTaxDetail" (
    "dblTax" double precision,
    "dblTaxRate" double precision,
    "lngExpID" integer,
    "strTaxName" varchar(255)
);

CREATE TABLE "tblInvoiceLineItem" (
    "dblDiscount" double precision,
    "dblPrice" double precision,
    "dblPriceConverted" double precision,
    "dblQS" double precision,
    "dblQuantityOrdered" double precision,
    "dblTax" double precision,
    "dblTotalQuantityOrdered" double precision,
    "dtmCurrentReadingDate" timestamp,
    "dtmLastBilledReadingDate" timestamp,
    "iLineType" integer,
    "lngClicksToBill" integer,
    "lngCurrentReading" integer,
    "lngLastBilledReading" integer,
    "lngLineNumber" integer,
    "lngSEID" integer,
    "lngSEMID" integer,
    "lngUnusedClicks" integer,
    "strDescription" varchar(255),
    "strInvoiceNumber" varchar(255),
    "strItemNumber" varchar(255),
    "strUnit" varchar(255),
    "ysnContract" boolean,
    "ysnSerialized" boolean,
    "ysnShipToTax" boolean,
    "ysnShowAmount" boolean
);

CREATE TABLE "tblInvoiceLineItemDetail" (
    "dblCost" double precision,
    "dblPrice" double precision,
    "dblPriceConverted" double precision,
    "dblQuantity" double precision,
    "lngLineNumber" integer,
    "strSerialNumber" varchar(255),
    "strWarehouseID" varchar(255)
);

CREATE TABLE "tblInvoiceLineItemDiscount" (
    "dblAmount" double precision,
    "dblRate" double precision,
    "lngLineNumber" integer,
    "strDescription" varchar(255)
);

CREATE TABLE "tblInvoiceLineItemTaxDetail" (
    "dblTax" double precision,
    "dblTaxRate" double precision,
    "lngLineNumber" integer,
    "lngTaxID" integer,
    "strTaxName" varchar(255)
);

CREATE TABLE "tblInvoiceOC" (
    "dblAmount" double precision,
    "dblPriceConverted" double precision,
    "lngOCID" integer,
    "strDescription" varchar(255),
    "strInvoiceNumber" varchar(255)
);

CREATE TABLE "tblInvoiceOCTaxDetail" (
    "dblTax" double precision,
    "dblTaxRate" double precision,
    "lngOCID" integer,
    "lngTaxID" integer,
    "strTaxName" varchar(255)
);

CREATE TABLE "tblInvoicePayments" (
    "dblAmount" double precision,
    "dtmPaymentDate" timestamp,
    "lngPaymentTypeID" integer,
    "strInvoiceNumber" varchar(255),
    "strReference" varchar(255)
);

CREATE TABLE "tblInvoicePeriodBillingDetails" (
    "dblAccumulatedBase" double precision,
    "dblCostPerClick" double precision,
    "dblLabourTaxable" double precision,
    "dblMeterCharge" double precision,
    "dblNonTaxable" double precision,
    "dblOverage" double precision,
    "dblPartsTaxable" double precision,
    "dblPeriodCharge" double precision,
    "dblTax" double precision,
    "dblTravelTaxable" double precision,
    "dtmCurrentReadingDate" timestamp,
    "dtmLastBilledReadingDate" timestamp,
    "intClicksIncludedType" integer,
    "lngClicksIncluded" integer,
    "lngClicksToBill" integer,
    "lngConsolidateID" integer,
    "lngCurrentReading" integer,
    "lngID" integer,
    "lngLastBilledReading" integer,
    "lngLevelClicks" integer,
    "lngLineNumber" integer,
    "lngSECID" integer,
    "lngSECStartReading" integer,
    "lngSEID" integer,
    "lngSEMID" integer,
    "lngUnusedClicks" integer,
    "sConMeterName" varchar(255),
    "sCostCenter" varchar(255),
    "sCustPO" varchar(255),
    "sHostname" varchar(255),
    "sSECustomerID" varchar(255),
    "sSEIPAddress" varchar(255),
    "sSELocation" varchar(255),
    "strInvoiceNumber" varchar(255),
    "strLevelName" varchar(255),
    "ysnConsolidateDetail" boolean,
    "ysnPeriodCharge" boolean,
    "ysnRO" boolean
);

CREATE TABLE "tblInvoiceTaxDetail" (
    "dblTax" double precision,
    "dblTaxRate" double precision,
    "strInvoiceNumber" varchar(255),
    "strTaxName" varchar(255)
);

CREATE TABLE "tblLaborRate" (
    "LaborCode" varchar(255),
    "lngID" integer,
    "Min5" double precision,
    "Min10" double precision,
    "Min15" double precision,
    "Min30" double precision,
    "Min45" double precision,
    "Min60" double precision,
    "Next5" double precision,
    "Next10" double precision,
    "Next15" double precision,
    "Next20" double precision,
    "Next25" double precision,
    "Next30" double precision,
    "Next35" double precision,
    "Next40" double precision,
    "Next45" double precision,
    "Next50" double precision,
    "Next55" double precision,
    "Next60" double precision
);

CREATE TABLE "tblLogError" (
    "dtmTime" timestamp,
    "lngKeyID" integer,
    "strInformation" varchar(255),
    "strMessage" varchar(255),
    "strMisc" varchar(255),
    "strUserName" varchar(255)
);

CREATE TABLE "tblMCMN" (
    "curContractValue" numeric(19,4),
    "intCallBackDays" integer,
    "intPMDays" integer,
    "intPMFrequencyFlag" integer,
    "intProblemAlertDays" integer,
    "lngDefaultRequestPMTypeID" integer,
    "lngDefaultTaskPMTypeID" integer,
    "lngMCMNID" integer,
    "lngPMClicks" integer,
    "memComments" text,
    "strDescription" varchar(255),
    "strManufacturer" varchar(255),
    "strModelClass" varchar(255),
    "strModelNumber" varchar(255),
    "strPMPeriod" varchar(255),
    "ysnMetered" boolean,
    "ysnPMFixedSchedule" boolean
);

CREATE TABLE "tblMCMNMeter" (
    "lngMCMNID" integer,
    "strLocation" varchar(255),
    "strMeterName" varchar(255)
);

CREATE TABLE "tblMCMNMeterItems" (
    "ItemNumber" varchar(255),
    "lngMCMNMeterID" integer
);

CREATE TABLE "tblMillennium" (
    "lngIdentifier" integer
);

CREATE TABLE "tblPaymentScheduleTypes" (
    "lngPaymentScheduleID" integer,
    "strPaymentSchedule" varchar(255)
);

CREATE TABLE "tblPaymentTerms" (
    "PaymentTerm" varchar(255),
    "sngNumDays" integer
);

CREATE TABLE "tblPaymentTypes" (
    "lngPaymentTypeID" integer,
    "strMethod" varchar(255)
);

CREATE TABLE "tblPO" (
    "dblDiscount" double precision,
    "dblOC" double precision,
    "dblSubTotal" double precision,
    "dblTax" double precision,
    "dtmApprovedDate" timestamp,
    "dtmDate" timestamp,
    "dtmDateReceived" timestamp,
    "dtmNoticeDate" timestamp,
    "dtmSupplierInvoiceDate" timestamp,
    "lngRequesterID" integer,
    "memComments" text,
    "sCustomerPOInfo" varchar(255),
    "strApprovedBy" varchar(255),
    "strCustomerID" varchar(255),
    "strFOB" varchar(255),
    "strOrderedBy" varchar(255),
    "strPaymentTerms" varchar(255),
    "strPONumber" varchar(255),
    "strShippedVia" varchar(255),
    "strStatus" varchar(255),
    "strSupplierID" varchar(255),
    "strSupplierInvoiceNumber" varchar(255),
    "strTempPONumber" varchar(255),
    "strWarehouseID" varchar(255),
    "ysnExported" boolean,
    "ysnInvoiced" boolean,
    "ysnPrinted" boolean,
    "ysnReceived" boolean,
    "ysnTaxByLineItem" boolean,
    "ysnTaxOnTax" boolean
);

CREATE TABLE "tblPOLineItem" (
    "dblCost" double precision,
    "dblDiscount" double precision,
    "dblLandedCost" double precision,
    "dblQOTemp" double precision,
    "dblQuantityOrdered" double precision,
    "dblQuantityReceived" double precision,
    "dblTax" double precision,
    "dblTotalQuantityOrdered" double precision,
    "intSortOrder" integer,
    "lngLineNumber" integer,
    "strDescription" varchar(255),
    "strItemNumber" varchar(255),
    "strPONumber" varchar(255),
    "strSupplierPartNumber" varchar(255),
    "strUnitofMeasure" varchar(255),
    "ysnTaxable" boolean
);

CREATE TABLE "tblPOLineItemDiscount" (
    "dblAmount" double precision,
    "dblRate" double precision,
    "lngLineNumber" integer,
    "strDescription" varchar(255)
);

CREATE TABLE "tblPOLineItemTaxDetail" (
    "dblTax" double precision,
    "dblTaxRate" double precision,
    "lngLineNumber" integer,
    "strTaxName" varchar(255)
);

CREATE TABLE "tblPOOC" (
    "dblAmount" double precision,
    "lngOCID" integer,
    "strDescription" varchar(255),
    "strPONumber" varchar(255)
);

CREATE TABLE "tblPOOCTaxDetail" (
    "dblTax" double precision,
    "dblTaxRate" double precision,
    "lngOCID" integer,
    "strTaxName" varchar(255)
);

CREATE TABLE "tblPOTaxDetail" (
    "dblTax" double precision,
    "dblTaxRate" double precision,
    "strPONumber" varchar(255),
    "strTaxName" varchar(255)
);

CREATE TABLE "tblPreferences" (
    "City" varchar(255),
    "Code" varchar(255),
    "dblMileageRate" double precision,
    "intIFF" integer,
    "intPeriodBillingTaxGroup" integer,
    "intServiceBillingTaxGroup" integer,
    "lngDefaultLabourTaxCat" integer,
    "lngDefaultRequestPMTypeID" integer,
    "lngDefaultTaskPMTypeID" integer,
    "lngDefaultTravelTaxCat" integer,
    "lngServiceDeptTaxGroup" integer,
    "memBankingInfo" text,
    "memFormattedAddress" text,
    "Number" varchar(255),
    "Phone" varchar(255),
    "State" varchar(255),
    "Street" varchar(255),
    "Suite" varchar(255),
    "ysnRateByTechnician" boolean,
    "ysnTaxByLineItem" boolean,
    "City State Zip Code" varchar(255),
    "Phone Number" varchar(255)
);

CREATE TABLE "tblPreferencesEmail" (
    "intInternalSendingType" integer,
    "intInternalSendingTypeTask" integer,
    "sInternalEmail" varchar(255),
    "sInternalEmailTask" varchar(255),
    "strInvBody" varchar(255),
    "strInvSubject" varchar(255),
    "strPOBody" varchar(255),
    "strPOSubject" varchar(255),
    "strROBody" varchar(255),
    "strROSubject" varchar(255),
    "strSCBody" varchar(255),
    "strSCSubject" varchar(255),
    "strSOBody" varchar(255),
    "strSOSubject" varchar(255),
    "strStatBody" varchar(255),
    "strStatSubject" varchar(255),
    "strTaskBody" varchar(255),
    "strTaskSubject" varchar(255)
);

CREATE TABLE "tblPreferencesInvoiceAddress" (
    "bConformStandard" boolean,
    "sARContact" varchar(255),
    "sPOContact" varchar(255),
    "ysnARContact" boolean,
    "ysnAddress1" boolean,
    "ysnAddress2" boolean,
    "ysnAttention" boolean,
    "ysnBillingDept" boolean,
    "ysnCity" boolean,
    "ysnCountry" boolean,
    "ysnCustomerID" boolean,
    "ysnCustomerName" boolean,
    "ysnEMail" boolean,
    "ysnFax" boolean,
    "ysnPOAddress1" boolean,
    "ysnPOAddress2" boolean,
    "ysnPOAttention" boolean,
    "ysnPOCity" boolean,
    "ysnPOContact" boolean,
    "ysnPOCountry" boolean,
    "ysnPOEMail" boolean,
    "ysnPOFax" boolean,
    "ysnPOPhone" boolean,
    "ysnPOState" boolean,
    "ysnPOStateShort" boolean,
    "ysnPOSupplierCustomerNumber" boolean,
    "ysnPOSupplierID" boolean,
    "ysnPOSupplierName" boolean,
    "ysnPOWarehouseAttention" boolean,
    "ysnPOWarehouseID" boolean,
    "ysnPOWarehouseName" boolean,
    "ysnPOZipCode" boolean,
    "ysnPhone" boolean,
    "ysnReferenceDS" boolean,
    "ysnReferenceWH" boolean,
    "ysnRequester" boolean,
    "ysnSBServiceSlogan" boolean,
    "ysnState" boolean,
    "ysnStateShort" boolean,
    "ysnTaskAddress1" boolean,
    "ysnTaskAddress2" boolean,
    "ysnTaskCity" boolean,
    "ysnTaskCountry" boolean,
    "ysnTaskCustomerID" boolean,
    "ysnTaskCustomerName" boolean,
    "ysnTaskEMail" boolean,
    "ysnTaskFax" boolean,
    "ysnTaskPhone" boolean,
    "ysnTaskServiceSlogan" boolean,
    "ysnTaskState" boolean,
    "ysnTaskStateShort" boolean,
    "ysnTaskZipCode" boolean,
    "ysnZipCode" boolean
);

CREATE TABLE "tblPreferencesPaging" (
    "SMTPAuthenticate" varchar(255),
    "SMTPHost" varchar(255),
    "SMTPPassword" varchar(255),
    "SMTPPort" varchar(255),
    "SMTPSenderAddress" varchar(255),
    "SMTPSenderName" varchar(255),
    "SMTPTimeout" varchar(255),
    "SMTPUserName" varchar(255),
    "ysnSSL" boolean
);

CREATE TABLE "tblPriorityCodes" (
    "PriorityDescription" varchar(255),
    "PriorityID" integer,
    "StdCompletion" double precision
);

CREATE TABLE "tblProviders" (
    "dblBonus" double precision,
    "ProviderID" varchar(255),
    "ProviderName" varchar(255),
    "sPosition" varchar(255),
    "strEmail" varchar(255),
    "strZoneID" varchar(255),
    "ProviderPhone" varchar(255),
    "ProviderLogin" varchar(255),
    "ProviderPassword" varchar(255),
    "Active" boolean,
    "strPagerPIN" varchar(255),
    "lngLengthOfPage" integer,
    "ysnWebAdmin" boolean,
    "dblMileageCost" double precision,
    "WarehouseID" varchar(255),
    "sPIN" varchar(255)
);

CREATE TABLE "tblProvidersTimeOff" (
    "dtmEndDate" timestamp,
    "dtmStartDate" timestamp,
    "lngID" integer,
    "ProviderID" varchar(255)
);

CREATE TABLE "tblRefundTerms" (
    "lngRefundTermID" integer,
    "sName" varchar(255)
);

CREATE TABLE "tblRegion" (
    "strRegionID" varchar(255),
    "strRegionName" varchar(255),
    "strTechnicianZoneID" varchar(255),
    "strZoneID" varchar(255)
);

CREATE TABLE "tblRegionGroups" (
    "lngRegionGroupID" integer,
    "sName" varchar(255)
);

CREATE TABLE "tblRegionGroupsDetail" (
    "lngRegionGroupID" integer,
    "strRegionID" varchar(255)
);

CREATE TABLE "tblRequester" (
    "Comments" varchar(255),
    "CustomerID" varchar(255),
    "FirstName" varchar(255),
    "intExtension" integer,
    "LastName" varchar(255),
    "MiddleInitial" varchar(255),
    "Phone" varchar(255),
    "RequesterFax" varchar(255),
    "RequesterID" integer,
    "RequesterOtherPhone" varchar(255),
    "RequesterPager" varchar(255),
    "strRequesterEmail" varchar(255),
    "strRequesterPager" varchar(255),
    "strRequesterTitle" varchar(255),
    "ysnActive" boolean,
    "ysnMainContact" boolean,
    "ysnOptIn" boolean
);

CREATE TABLE "tblRequesterSuppliers" (
    "Comments" varchar(255),
    "CustomerID" varchar(255),
    "FirstName" varchar(255),
    "intExtension" integer,
    "LastName" varchar(255),
    "MiddleInitial" varchar(255),
    "Phone" varchar(255),
    "RequesterFax" varchar(255),
    "RequesterOtherPhone" varchar(255),
    "RequesterPager" varchar(255),
    "strRequesterEmail" varchar(255),
    "strRequesterTitle" varchar(255),
    "ysnActive" boolean,
    "ysnMainContact" boolean
);

CREATE TABLE "tblResolutionCodes" (
    "lngResolutionCodeID" integer,
    "strDescription" varchar(255),
    "strResolutionCode" varchar(255)
);

CREATE TABLE "tblReturnOrder" (
    "dtmDate" timestamp,
    "dtmExpectedDate" timestamp,
    "dtmReturnedDate" timestamp,
    "intActionID" integer,
    "lngID" integer,
    "lngOrderStatusID" integer,
    "lngReplaceSEID" integer,
    "lngRequesterID" integer,
    "lngReturnReasonID" integer,
    "lngReturnSEID" integer,
    "lngSECID" integer,
    "lngServiceTaskIDLink" integer,
    "lngTransactionTypeID" integer,
    "strApprovedBy" varchar(255),
    "strBillTo" varchar(255),
    "strCreatedBy" varchar(255),
    "strDescription" varchar(255),
    "strInvoiceNumberLink" varchar(255),
    "strReference1" varchar(255),
    "strReference2" varchar(255),
    "strRepItem" varchar(255),
    "strRepSN" varchar(255),
    "strReturnItem" varchar(255),
    "strReturnOrderNumber" varchar(255),
    "strReturnWarehouse" varchar(255),
    "strSalesOrderNumberLink" varchar(255),
    "strShipTo" varchar(255),
    "strType" varchar(255),
    "ysnReturned" boolean,
    "ysnSEAddedToSEC" boolean
);

CREATE TABLE "tblReturnOrderMeters" (
    "dtmReadingDate" timestamp,
    "lngID" integer,
    "lngReading" integer,
    "lngReturnOrderID" integer,
    "lngSEID" integer,
    "lngSEMID" integer,
    "ysnResetOnReturn" boolean
);

CREATE TABLE "tblReturnOrderReasons" (
    "lngID" integer,
    "sDescription" varchar(255),
    "sReason" varchar(255)
);

CREATE TABLE "tblReturnOrderStatus" (
    "lngID" integer,
    "sDescription" varchar(255),
    "sStatus" varchar(255)
);

CREATE TABLE "tblSalesOrder" (
    "dblDiscount" double precision,
    "dblExchangeRate" double precision,
    "dblOC" double precision,
    "dblSubTotal" double precision,
    "dblTax" double precision,
    "dtmDate" timestamp,
    "dtmETADate" timestamp,
    "lngCurrencyID" integer,
    "lngID" integer,
    "lngPaymentScheduleID" integer,
    "lngRequesterID" integer,
    "lngSEID" integer,
    "lngServiceRequestTypeID" integer,
    "memComments" text,
    "memTerms" text,
    "sDeptReference" varchar(255),
    "strBillTo" varchar(255),
    "strCustomerPO" varchar(255),
    "strOrderSource" varchar(255),
    "strPaymentTerms" varchar(255),
    "strProviderID" varchar(255),
    "strSalesman" varchar(255),
    "strSalesOrderNumber" varchar(255),
    "strShippedVia" varchar(255),
    "strShipTo" varchar(255),
    "strStatus" varchar(255),
    "strType" varchar(255),
    "ysnConverted" boolean,
    "ysnPrinted" boolean,
    "ysnQuote" boolean
);

CREATE TABLE "tblSalesOrderKits" (
    "dblPrice" double precision,
    "dblTotalQuantityOrdered" double precision,
    "lngLineID" integer,
    "strKit" varchar(255),
    "strKitDesc" varchar(255),
    "strSalesOrderNumber" varchar(255),
    "strUnit" varchar(255)
);

CREATE TABLE "tblSalesOrderKitsDetails" (
    "dblPrice" double precision,
    "dblTotalQuantityOrdered" double precision,
    "lngLineID" integer,
    "lngLineNumber" integer,
    "strDescription" varchar(255),
    "strItemNumber" varchar(255),
    "strUnit" varchar(255)
);

CREATE TABLE "tblSalesOrderKitsDiscount" (
    "dblAmount" double precision,
    "dblRate" double precision,
    "lngLineNumber" integer,
    "strDescription" varchar(255)
);

CREATE TABLE "tblSalesOrderKitsTaxDetail" (
    "dblTax" double precision,
    "dblTaxRate" double precision,
    "lngLineNumber" integer,
    "strTaxName" varchar(255)
);

CREATE TABLE "tblSalesOrderLineItem" (
    "dblPriceConverted" double precision,
    "dblTotalQuantityOrdered" double precision,
    "intSortOrder" integer,
    "lngLineNumber" integer,
    "strDescription" varchar(255),
    "strItemNumber" varchar(255),
    "strSalesOrderNumber" varchar(255),
    "strUnit" varchar(255),
    "ysnRental" boolean,
    "ysnSerialized" boolean
);

CREATE TABLE "tblSalesOrderLineItemDiscount" (
    "dblAmount" double precision,
    "dblRate" double precision,
    "lngLineNumber" integer,
    "strDescription" varchar(255)
);

CREATE TABLE "tblSalesOrderLineItemTaxDetail" (
    "dblTax" double precision,
    "dblTaxRate" double precision,
    "lngLineNumber" integer,
    "strTaxName" varchar(255)
);

CREATE TABLE "tblSalesOrderOC" (
    "dblAmount" double precision,
    "dblPriceConverted" double precision,
    "lngOCID" integer,
    "strDescription" varchar(255),
    "strSalesOrderNumber" varchar(255)
);

CREATE TABLE "tblSalesOrderOCTaxDetail" (
    "dblTax" double precision,
    "dblTaxRate" double precision,
    "lngOCID" integer,
    "strTaxName" varchar(255)
);

CREATE TABLE "tblSalesOrderTaxDetail" (
    "dblTax" double precision,
    "dblTaxRate" double precision,
    "strSalesOrderNumber" varchar(255),
    "strTaxName" varchar(255)
);

CREATE TABLE "tblSecurityUserSettings" (
    "sUserEmail" varchar(255),
    "sUserName" varchar(255)
);

CREATE TABLE "tblServiceEquipment" (
    "dblCapacity" double precision,
    "dblCost" double precision,
    "dblIncrement" double precision,
    "dblLabourSurcharge" double precision,
    "dblMileagePrice" double precision,
    "dblServiceCharge" double precision,
    "dblTravelSurcharge" double precision,
    "dblUncertainty" double precision,
    "dtmInstallDate" timestamp,
    "dtmLastServiceDate" timestamp,
    "dtmMWEDate" timestamp,
    "dtmPMLastDate" timestamp,
    "dtmPMStartDate" timestamp,
    "dtmPurchaseDate" timestamp,
    "intLabourIncludedFlag" integer,
    "intLabourSurchargeFlag" integer,
    "intPMFrequencyFlag" integer,
    "intTravelIncludedFlag" integer,
    "intTravelSurchargeFlag" integer,
    "lngMCMNID" integer,
    "lngPMClicks" integer,
    "lngPMDays" integer,
    "lngPMLastMeter" integer,
    "lngRequesterID" integer,
    "lngSEID" integer,
    "memNextCallComments" text,
    "sClass" varchar(255),
    "strCustomerID" varchar(255),
    "strDescription" varchar(255),
    "strIPAddress" varchar(255),
    "strLabourRateID" varchar(255),
    "strLocation" varchar(255),
    "strModemNumber" varchar(255),
    "strPMPeriod" varchar(255),
    "strPONumber" varchar(255),
    "strSEEmail" varchar(255),
    "strSerialNumber" varchar(255),
    "strSupplierID" varchar(255),
    "strTravelRateID" varchar(255),
    "strUnitID" varchar(255),
    "sUOM" varchar(255),
    "ysnActive" boolean,
    "ysnChild" boolean,
    "ysnMetered" boolean,
    "ysnPMFixedSchedule" boolean,
    "ysnSECompanyOwned" boolean
);

CREATE TABLE "tblServiceEquipmentContract" (
    "dblABTD" double precision,
    "dblAccessoryCharge" double precision,
    "dblAdditionalIncreaseRate" double precision,
    "dblAdditionalRenewalRate" double precision,
    "dblAutoIncrease" double precision,
    "dblBaseCharge" double precision,
    "dblBaseIncreaseRate" double precision,
    "dblBaseRenewalRate" double precision,
    "dblBuyOutRate" double precision,
    "dblContractValue" double precision,
    "dblExchangeRate" double precision,
    "dblInterestRate" double precision,
    "dblLabourHoursIncluded" double precision,
    "dblLabourHoursRemaining" double precision,
    "dblLabourSurcharge" double precision,
    "dblMeterIncreaseRate" double precision,
    "dblMeterRenewalRate" double precision,
    "dblOneTimeCharge" double precision,
    "dblRenewalBaseCharge" double precision,
    "dblRenewalIncrease" double precision,
    "dblTotalContractValue" double precision,
    "dblTravelHoursIncluded" double precision,
    "dblTravelHoursRemaining" double precision,
    "dblTravelSurcharge" double precision,
    "dblZoneCharge" double precision,
    "dtmDateAdded" timestamp,
    "dtmEndDate" timestamp,
    "dtmLastIncreasedDate" timestamp,
    "dtmNextIncreaseDate" timestamp,
    "dtmStartDate" timestamp,
    "intIncreaseType" integer,
    "intInterestCompoundPeriodFlag" integer,
    "intLabourIncludedFlag" integer,
    "intLabourSurchargeFlag" integer,
    "intRenewalType" integer,
    "intTravelIncludedFlag" integer,
    "intTravelSurchargeFlag" integer,
    "lngCurrencyID" integer,
    "lngDefaultPriority" integer,
    "lngSECID" integer,
    "lngSEID" integer,
    "memServiceContractText" text,
    "sIncreaseInterval" varchar(255),
    "strBillingIntervalMeter" varchar(255),
    "strBillingIntervalPeriod" varchar(255),
    "strBillToID_PB" varchar(255),
    "strContractID" varchar(255),
    "strContractTerm" varchar(255),
    "strCustomerID" varchar(255),
    "strCustomerPO" varchar(255),
    "strDescription" varchar(255),
    "strEmailStatus" varchar(255),
    "strLabourRateID" varchar(255),
    "strProviderID" varchar(255),
    "strTravelRateID" varchar(255),
    "ysnActive" boolean,
    "ysnArchived" boolean,
    "ysnAutoIncrease" boolean,
    "ysnBilled" boolean,
    "ysnCancelled" boolean,
    "ysnCopyBlock" boolean,
    "ysnEmailAuto" boolean,
    "ysnIgnoreYieldAlerts" boolean,
    "ysnLease" boolean,
    "ysnManualZone" boolean,
    "ysnMetered" boolean,
    "ysnOneTimeBilled" boolean,
    "ysnPeriodBillingInArrears" boolean,
    "ysnUseEstimate" boolean,
    "ysnZoneCharge" boolean
);

CREATE TABLE "tblServiceEquipmentContractAccessory" (
    "dblAccessoryValue" double precision,
    "dblAutoIncrease" double precision,
    "dblOneTimeCharge" double precision,
    "dblRenewalIncrease" double precision,
    "dtmDateAdded" timestamp,
    "lngSECID" integer,
    "lngSEID" integer,
    "ysnOneTimeBilled" boolean
);

CREATE TABLE "tblServiceEquipmentContractBilling" (
    "dblAmount" double precision,
    "dtmBillingEnd" timestamp,
    "dtmBillingStart" timestamp,
    "dtmDateofBill" timestamp,
    "lngSECID" integer,
    "strInvoiceNumber" varchar(255)
);

CREATE TABLE "tblServiceEquipmentContractExpenses" (
    "dblCost" double precision,
    "dblPrice" double precision,
    "dQuantity" double precision,
    "dRetailPrice" double precision,
    "lngPaymentTypeID" integer,
    "lngSECID" integer,
    "strDescription" varchar(255),
    "strName" varchar(255)
);

CREATE TABLE "tblServiceEquipmentContractMeter" (
    "dblAutoIncrease" double precision,
    "dblOverage" double precision,
    "dblRenewalIncrease" double precision,
    "dblYieldWarningPercentage" double precision,
    "intNumDaysCallBuffer" integer,
    "lngAlertDays" integer,
    "lngSECID" integer,
    "lngSECMConID" integer,
    "lngSECMID" integer,
    "lngSEMID" integer,
    "lngStartMeterReading" integer,
    "ysnConsolidated" boolean
);

CREATE TABLE "tblServiceEquipmentContractMeterBilling" (
    "dblAmount" double precision,
    "dtmBillingEnd" timestamp,
    "dtmBillingStart" timestamp,
    "dtmDateBilled" timestamp,
    "dtmDateofBill" timestamp,
    "lngSECID" integer,
    "strInvoiceNumber" varchar(255)
);

CREATE TABLE "tblServiceEquipmentContractMeterCharge" (
    "dblCostPerClick" double precision,
    "lngLevelEnd" integer,
    "lngLevelStart" integer,
    "lngSECMChargeID" integer,
    "lngSECMID" integer,
    "lngStepDownToLevel" integer,
    "strLevelName" varchar(255)
);

CREATE TABLE "tblServiceEquipmentContractMeterConsolidated" (
    "dblOverage" double precision,
    "intNumDaysCallBuffer" integer,
    "lngSECMConID" integer,
    "strMeterName" varchar(255)
);

CREATE TABLE "tblServiceEquipmentContractMeterConsolidatedCharge" (
    "dblCostPerClick" double precision,
    "lngLevelEnd" integer,
    "lngLevelStart" integer,
    "lngSECMConChargeID" integer,
    "lngSECMConID" integer,
    "lngStepDownToLevel" integer,
    "strLevelName" varchar(255)
);

CREATE TABLE "tblServiceEquipmentContractMeterConsolidatedIncluded" (
    "lngClicksIncludedInterval" integer,
    "lngClicksIncludedTerm" integer,
    "lngSECMConID" integer
);

CREATE TABLE "tblServiceEquipmentContractMeterIncluded" (
    "lngClicksIncludedInterval" integer,
    "lngClicksIncludedTerm" integer,
    "lngSECMID" integer
);

CREATE TABLE "tblServiceEquipmentContractMeterLBMR" (
    "dtmReadingDate" timestamp,
    "lngMeterReading" integer,
    "lngSECMID" integer,
    "strInvoiceNumber" varchar(255)
);

CREATE TABLE "tblServiceEquipmentContractOC" (
    "dblAmount" double precision,
    "lngSECID" integer,
    "strDescription" varchar(255)
);

CREATE TABLE "tblServiceEquipmentContractPM" (
    "lngSECID" integer,
    "lngSEID" integer
);

CREATE TABLE "tblServiceEquipmentMeter" (
    "lngMCMNMeterID" integer,
    "lngSEID" integer,
    "lngSEMID" integer,
    "strMeterLocation" varchar(255),
    "strMeterName" varchar(255)
);

CREATE TABLE "tblServiceEquipmentMeterReading" (
    "dtmReadingDate" timestamp,
    "lngMeterReading" integer,
    "lngSEMID" integer,
    "lngServiceTaskID" integer
);

CREATE TABLE "tblServiceReferenceNumbers" (
    "lngReferenceID" integer,
    "strReference" varchar(255)
);

CREATE TABLE "tblServiceRequest" (
    "dblServiceRequestEndTime" double precision,
    "dblServiceRequestStartTime" double precision,
    "dtmServiceRequestEndDate" timestamp,
    "dtmServiceRequestStartDate" timestamp,
    "lngRequesterID" integer,
    "lngServiceRequestID" integer,
    "lngServiceRequestTypeID" integer,
    "memDescription" text,
    "memLastRequestComments" text,
    "memNextRequestComments" text,
    "memNotes" text,
    "sOfflineReference" varchar(255),
    "strBillTo" varchar(255),
    "strSalesOrderNumber" varchar(255),
    "strServiceRequestID" varchar(255),
    "strShipTo" varchar(255),
    "ysnFollowUpCompleted" boolean,
    "ysnFollowUpRequired" boolean,
    "ysnOpen" boolean
);

CREATE TABLE "tblServiceRequestType" (
    "lngServiceRequestTypeID" integer,
    "strDescription" varchar(255),
    "strServiceCode" varchar(255)
);

CREATE TABLE "tblServiceStatus" (
    "lngID" integer,
    "sStatusName" varchar(255)
);

CREATE TABLE "tblServiceTask" (
    "dblBilledLabour" double precision,
    "dblBilledParts" double precision,
    "dblBilledTravel" double precision,
    "dblDiscountLabour" double precision,
    "dblDiscountParts" double precision,
    "dblExchangeRate" double precision,
    "dblExpenseAmount" double precision,
    "dblExpenseCost" double precision,
    "dblLabourSurcharge" double precision,
    "dblPartsCost" double precision,
    "dblPendingMins" double precision,
    "dblServiceCharge" double precision,
    "dblServiceTaskCreatedTime" double precision,
    "dblServiceTaskEndTime" double precision,
    "dblServiceTaskETTR" double precision,
    "dblServiceTaskScheduledTime" double precision,
    "dblServiceTaskStartTime" double precision,
    "dblTravelSurcharge" double precision,
    "dtmInvoiceDate" timestamp,
    "dtmServiceTaskCreatedDate" timestamp,
    "dtmServiceTaskEndDate" timestamp,
    "dtmServiceTaskScheduledDate" timestamp,
    "dtmServiceTaskStartDate" timestamp,
    "intLabourIncludedFlag" integer,
    "intTaxGroupTypeID" integer,
    "intTravelIncludedFlag" integer,
    "lngCallBackTaskID" integer,
    "lngCurrencyID" integer,
    "lngKitID" integer,
    "lngPaymentTypeID" integer,
    "lngPriorityID" integer,
    "lngReferenceID" integer,
    "lngRescheduledTaskID" integer,
    "lngRescheduleTypeID" integer,
    "lngResolutionCodeID" integer,
    "lngSECID" integer,
    "lngSEID" integer,
    "lngServiceRequestID" integer,
    "lngServiceStatusID" integer,
    "lngServiceTaskID" integer,
    "lngServiceTaskTypeID" integer,
    "memDescription" text,
    "memFlagTaskComments" text,
    "memInvoiceComments" text,
    "memLastTaskComments" text,
    "memNextTaskComments" text,
    "memReference" text,
    "memRescheduleNotes" text,
    "memWorkPerformed" text,
    "sCreatedUser" varchar(255),
    "sDiscountLabourDesc" varchar(255),
    "sDiscountPartsDesc" varchar(255),
    "sPaymentReference" varchar(255),
    "sTechStatus" varchar(255),
    "strCustomerPONumber" varchar(255),
    "strInvoiceNumber" varchar(255),
    "strLabourRateID" varchar(255),
    "strServiceTaskNumber" varchar(255),
    "strTravelRateID" varchar(255),
    "ysnBilled" boolean,
    "ysnCallBack" boolean,
    "ysnEstimate" boolean,
    "ysnFlagTask" boolean,
    "ysnInHouse" boolean,
    "ysnOpen" boolean,
    "ysnPMDue" boolean,
    "ysnPMPerformed" boolean,
    "ysnProblemAlert" boolean,
    "ysnRescheduled" boolean,
    "ysnUseSECharge" boolean
);

CREATE TABLE "tblServiceTaskExpenses" (
    "dblCost" double precision,
    "dblPrice" double precision,
    "dblPriceConverted" double precision,
    "dQuantity" double precision,
    "dRetailPrice" double precision,
    "lngExpenseTypeID" integer,
    "lngPaymentTypeID" integer,
    "lngTaskID" integer,
    "strDescription" varchar(255),
    "strName" varchar(255)
);

CREATE TABLE "tblServiceTaskLabour" (
    "dblEndTime" double precision,
    "dblOverTimeHours" double precision,
    "dblStartTime" double precision,
    "dtmEndDate" timestamp,
    "dtmStartDate" timestamp,
    "lngKeyID" integer,
    "lngServiceTaskTechID" integer
);

CREATE TABLE "tblServiceTaskPartsNeeded" (
    "dblEstimatedPrice" double precision,
    "dblQuantity" double precision,
    "lngServiceTaskID" integer,
    "strDescription" varchar(255),
    "strItemNumber" varchar(255),
    "strUnit" varchar(255),
    "ysnSerialized" boolean
);

CREATE TABLE "tblServiceTaskPartsUsed" (
    "dblAvgCost" double precision,
    "dblAvgRetail" double precision,
    "dblPriceConverted" double precision,
    "dblQuantity" double precision,
    "lngLineNumber" integer,
    "lngTaskID" integer,
    "strDescription" varchar(255),
    "strItemNumber" varchar(255),
    "strUnit" varchar(255),
    "ysnContract" boolean,
    "ysnEstimated" boolean
);

CREATE TABLE "tblServiceTaskPartsUsedDetail" (
    "dblCost" double precision,
    "dblPriceConverted" double precision,
    "dblQuantity" double precision,
    "lngLineNumber" integer,
    "strSerialNumber" varchar(255),
    "strWarehouseID" varchar(255)
);

CREATE TABLE "tblServiceTaskRescheduleType" (
    "lngRescheduleTypeID" integer,
    "strDescription" varchar(255)
);

CREATE TABLE "tblServiceTaskSEMulti" (
    "dblServiceCharge" double precision,
    "lngSEID" integer,
    "lngServiceTaskID" integer
);

CREATE TABLE "tblServiceTaskSEWeightKits" (
    "lngID" integer,
    "lngSEID" integer,
    "lngServiceTaskID" integer,
    "lngWeightKitID" integer
);

CREATE TABLE "tblServiceTaskTech" (
    "dblAssignedTime" double precision,
    "dblBilledLabourHours" double precision,
    "dblBilledTravelHours" double precision,
    "dblLabourEndTime" double precision,
    "dblLabourStartTime" double precision,
    "dblOverTimeLabourHours" double precision,
    "dblOverTimeTravelHours" double precision,
    "dblTravelEndTime" double precision,
    "dblTravelStartTime" double precision,
    "DISTINCTROW" varchar(255),
    "dtmAssignedDate" timestamp,
    "dtmLabourEndDate" timestamp,
    "dtmLabourStartDate" timestamp,
    "dtmTravelEndDate" timestamp,
    "dtmTravelStartDate" timestamp,
    "intMileage" integer,
    "lngServiceTaskID" integer,
    "lngServiceTaskTechID" integer,
    "strProviderID" varchar(255),
    "ysnCalculateMileage" boolean,
    "ysnWebClosed" boolean,
    "lLabourRateID" integer,
    "lLabourOTRateID" integer,
    "lTravelRateID" integer,
    "lTravelOTRateID" integer
);

CREATE TABLE "tblServiceTaskTravel" (
    "dblEndTime" double precision,
    "dblOverTimeHours" double precision,
    "dblStartTime" double precision,
    "dtmEndDate" timestamp,
    "dtmStartDate" timestamp,
    "lngKeyID" integer,
    "lngServiceTaskTechID" integer
);

CREATE TABLE "tblServiceTaskType" (
    "lngServiceTaskTypeID" integer,
    "strDescription" varchar(255),
    "strServiceCode" varchar(255)
);

CREATE TABLE "tblServiceTaskTypesMulti" (
    "lngServiceTaskID" integer,
    "lngServiceTaskTypeID" integer
);

CREATE TABLE "tblServiceTaskUserFields" (
    "lngFieldID" integer,
    "lngTaskID" integer,
    "strLabel" varchar(255),
    "strValue" varchar(255)
);

CREATE TABLE "tblServiceUserFields" (
    "lngFieldID" integer,
    "strLabel" varchar(255),
    "ysnPrintAlways" boolean
);

CREATE TABLE "tblSettings0" (
    "agingdate" varchar(255),
    "enddate" varchar(255),
    "reportname" varchar(255),
    "startdate" varchar(255)
);

CREATE TABLE "tblStateProvince" (
    "Abbreviation" varchar(255),
    "SPName" varchar(255)
);

CREATE TABLE "tblSuppliers" (
    "Address1" varchar(255),
    "Address2" varchar(255),
    "City" varchar(255),
    "Comments" varchar(255),
    "Country" varchar(255),
    "CreditLimit" numeric(19,4),
    "EMail" varchar(255),
    "Fax" varchar(255),
    "FedTaxID" varchar(255),
    "lngCurrencyID" integer,
    "lngTaxGroupID" integer,
    "OtherPhone" varchar(255),
    "PaymentTerms" varchar(255),
    "Phone" varchar(255),
    "State" varchar(255),
    "strAttention" varchar(255),
    "SupplierID" varchar(255),
    "SupplierName" varchar(255),
    "txtCustomerNumber" varchar(255),
    "TypeofSupplier" varchar(255),
    "ysnActive" boolean,
    "ysnExported" boolean,
    "ZipCode" varchar(255)
);

CREATE TABLE "tblTaxCategory" (
    "lngTaxCategoryID" integer,
    "strCategoryName" varchar(255)
);

CREATE TABLE "tblTaxCategoryCode" (
    "lngTaxCategoryID" integer,
    "lngTaxID" integer
);

CREATE TABLE "tblTaxDetail" (
    "GroupID" integer,
    "TaxID" integer
);

CREATE TABLE "tblTaxGroups" (
    "GroupCode" varchar(255),
    "GroupDescription" varchar(255),
    "GroupID" integer
);

CREATE TABLE "tblTaxList" (
    "Description" varchar(255),
    "TaxCode" varchar(255),
    "TaxID" integer,
    "TaxRate" double precision
);

CREATE TABLE "tblTechnicianZone" (
    "strDescription" varchar(255),
    "strZoneID" varchar(255)
);

CREATE TABLE "tblTransactionTypes" (
    "lngTransactionTypeID" integer,
    "strDescription" varchar(255),
    "sType" varchar(255)
);

CREATE TABLE "tblUserFields" (
    "intSystemAreaID" integer,
    "sRecordLinkID" varchar(255),
    "sFieldValue1" varchar(255),
    "sFieldValue2" varchar(255),
    "sFieldValue3" varchar(255),
    "sFieldValue4" varchar(255),
    "sFieldValue5" varchar(255),
    "sFieldValue6" varchar(255),
    "sFieldValue7" varchar(255),
    "sFieldValue8" varchar(255),
    "sFieldValue9" varchar(255),
    "sFieldValue10" varchar(255)
);

CREATE TABLE "tblUserTables" (
    "strCategory" varchar(255),
    "strDescription" varchar(255),
    "strTableName" varchar(255)
);

CREATE TABLE "tblWarehouses" (
    "Address1" varchar(255),
    "Address2" varchar(255),
    "City" varchar(255),
    "Comments" varchar(255),
    "Country" varchar(255),
    "EMail" varchar(255),
    "Fax" varchar(255),
    "lngWarehouseID" integer,
    "OtherPhone" varchar(255),
    "Phone" varchar(255),
    "ProviderID" varchar(255),
    "State" varchar(255),
    "strAttention" varchar(255),
    "strReference" varchar(255),
    "WarehouseID" varchar(255),
    "WarehouseName" varchar(255),
    "Zip" varchar(255),
    "Zip/Postal Code" varchar(255)
);

CREATE TABLE "tblWeightKits" (
    "dHeaviestWeight" double precision,
    "dTestWeightTolearance" double precision,
    "dtmCalibration" timestamp,
    "dtmCalibrationDue" timestamp,
    "dWeightAmount" double precision,
    "lngID" integer,
    "lWeightKitUOM" integer,
    "memDescription" text,
    "strKitNumber" varchar(255),
    "strNISTNumber" varchar(255),
    "strWeightClass" varchar(255),
    "ysnActive" boolean
);

CREATE TABLE "tblWeightKitUOM" (
    "lngID" integer,
    "sUnitOfMeasure" varchar(255)
);

CREATE TABLE "tblZone" (
    "strDescription" varchar(255),
    "strZoneID" varchar(255)
);

CREATE TABLE "Salesman" (
    "Salesman" varchar(255),
    "strEmail" varchar(255),
    "SalesmanKeyID" integer
);
