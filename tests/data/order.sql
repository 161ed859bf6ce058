-- Sample rows for purchase orders, estimates and return orders (keys 5000-5999, prefix PO/ES/RO).
INSERT INTO "tblReport" ("lngID", "sReportPath", "FunctionName", "lngCategoryID", "ysnXMLDataset", "lngExtended") VALUES
    (5001, 'PurchaseOrder.repx', 'PO', 6, true, 0),
    (5002, 'PurchaseOrderMail.repx', 'PO', 6, false, 0);

INSERT INTO "tblCurrency" ("lngCurrencyID", "dblExchangeRate", "sSymbol") VALUES (5001, 1.25, '€');

INSERT INTO "tblSuppliers" ("SupplierID", "SupplierName", "Address1", "City", "State", "ZipCode", "Country", "Phone", "EMail", "PaymentTerms", "txtCustomerNumber", "ysnActive", "strAttention", "lngCurrencyID") VALUES
    ('PO-SUP1', 'Parts Supply Ltd', '12 Harbour Rd', 'Springfield', 'ON', 'K1A0B1', 'Canada', '555-0101', 'orders@parts.example', 'Net 30', 'ACCT-77', true, 'Dana Wells', 5001);

INSERT INTO "tblWarehouses" ("WarehouseID", "WarehouseName", "Address1", "City", "State", "Zip/Postal Code", "Country", "Phone", "EMail") VALUES
    ('PO-MAIN', 'Main Warehouse', '1 Depot St', 'Springfield', 'ON', 'K1A0B2', 'Canada', '555-0199', 'stock@example.com');

INSERT INTO "tblPO" ("strPONumber", "strSupplierID", "strWarehouseID", "dtmDate", "strOrderedBy", "strPaymentTerms", "strShippedVia", "strStatus", "ysnReceived", "ysnPrinted", "memComments", "ysnTaxOnTax", "ysnTaxByLineItem", "dblSubTotal", "dblOC", "dblDiscount", "dblTax", "ysnExported", "ysnInvoiced", "sCustomerPOInfo") VALUES
    ('PO5001', 'PO-SUP1', 'PO-MAIN', '2026-11-02', 'Robin', 'Net 30', 'Courier', 'Open', false, false, 'Deliver to dock 2', false, true, 250, 15, 5, 32.5, false, false, 'Ref 42');

INSERT INTO "tblPOLineItem" ("strPONumber", "lngLineNumber", "strItemNumber", "dblQuantityOrdered", "strUnitofMeasure", "dblCost", "ysnTaxable", "strSupplierPartNumber", "dblTotalQuantityOrdered", "dblQuantityReceived", "dblDiscount", "dblTax", "strDescription", "intSortOrder") VALUES
    ('PO5001', 5001, 'PO-TONER', 4, 'EA', 50, true, 'TN-1', 4, 0, 5, 26, 'Black toner', 1),
    ('PO5001', 5002, 'PO-DRUM', 1, 'EA', 50, true, 'DR-9', 1, 0, 0, 6.5, 'Imaging drum', 2);

INSERT INTO "tblPOLineItemDiscount" ("lngLineNumber", "strDescription", "dblRate", "dblAmount") VALUES (5001, 'Volume', 2.5, 5);
INSERT INTO "tblPOOC" ("strPONumber", "lngOCID", "strDescription", "dblAmount") VALUES ('PO5001', 5001, 'Freight', 15);
INSERT INTO "tblPOLineItemTaxDetail" ("lngLineNumber", "strTaxName", "dblTaxRate", "dblTax") VALUES (5001, 'HST', 13, 26), (5002, 'HST', 13, 6.5);
INSERT INTO "tblInventoryStockProf" ("ItemNumber", "WarehouseID", "strBinLocation") VALUES ('PO-TONER', 'PO-MAIN', 'A-01'), ('PO-DRUM', 'PO-MAIN', 'B-07');

-- Estimate: task 5001 on request 5001 for customer ES-CUST.
INSERT INTO "tblReport" ("lngID", "sReportPath", "FunctionName", "lngCategoryID", "ysnXMLDataset", "lngExtended") VALUES
    (5011, 'Estimate.repx', 'EST', 1, true, 0),
    (5012, 'EstimateMail.repx', 'EST', 1, false, 0);
INSERT INTO "tblCustomers" ("CustomerID", "CompanyName", "Address1", "City", "State", "ZipCode", "EMail", "TaxGroupID", "Active", "intBillingMethod") VALUES
    ('ES-CUST', 'Lakeside Clinic', '9 Shore Ave', 'Springfield', 'ON', 'K1A0C3', 'desk@lakeside.example', 5001, true, 2);
INSERT INTO "tblServiceRequest" ("lngServiceRequestID", "strServiceRequestID", "strBillTo", "strShipTo", "dtmServiceRequestStartDate", "ysnOpen") VALUES
    (5001, 'R-5001', 'ES-CUST', 'ES-CUST', '2026-11-20', true);
INSERT INTO "tblServiceTaskType" ("lngServiceTaskTypeID", "strServiceCode", "strDescription") VALUES (5001, 'REP', 'Repair');
INSERT INTO "tblServiceTask" ("lngServiceTaskID", "lngServiceRequestID", "strServiceTaskNumber", "memDescription", "lngServiceTaskTypeID", "dtmServiceTaskScheduledDate", "ysnOpen", "ysnUseSECharge", "ysnPMPerformed", "ysnInHouse", "dblServiceCharge", "dblServiceTaskETTR", "strLabourRateID", "dblLabourSurcharge", "dblTravelSurcharge", "strCustomerPONumber") VALUES
    (5001, 5001, 'T-5001', 'Paper jam in tray 2', 5001, '2026-11-21', true, false, false, false, 0, 1.5, 'ES-STD', 20, 0, 'CPO-88');
INSERT INTO "tblLaborRate" ("LaborCode", "Min60", "Next30") VALUES ('ES-STD', 100, 40);
INSERT INTO "tblInventory" ("ItemNumber", "Description", "lngTaxCategoryID") VALUES ('ES-ROLLER', 'Feed roller', 5001);
INSERT INTO "tblServiceTaskPartsNeeded" ("lngServiceTaskID", "strItemNumber", "strDescription", "dblQuantity", "dblEstimatedPrice") VALUES
    (5001, 'ES-ROLLER', 'Feed roller', 2, 50);
INSERT INTO "tblExpenseTypes" ("lngExpenseTypeID", "strName", "lngTaxCategoryID") VALUES (5001, 'Parking', 5001);
INSERT INTO "tblServiceTaskExpenses" ("lngTaskID", "lngExpenseTypeID", "strName", "strDescription", "dQuantity", "dblPrice") VALUES
    (5001, 5001, 'Parking', 'Downtown lot', 2, 25);
INSERT INTO "tblTaxList" ("TaxID", "TaxCode", "Description", "TaxRate") VALUES (5001, 'HST', 'Harmonized', 0.13);
INSERT INTO "tblTaxDetail" ("GroupID", "TaxID") VALUES (5001, 5001);
UPDATE "tblPreferences" SET "ysnTaxByLineItem" = false, "lngDefaultLabourTaxCat" = 5001, "intServiceBillingTaxGroup" = 2, "lngServiceDeptTaxGroup" = 0;

-- Return order RO5001: returns unit 5001 (two meters), replaced by unit 5002, linked to invoice RO-INV1 with task 5002.
INSERT INTO "tblReport" ("lngID", "sReportPath", "FunctionName", "lngCategoryID", "ysnXMLDataset", "lngExtended") VALUES
    (5021, 'ReturnOrder.repx', 'RO', 3, true, 0),
    (5022, 'ReturnOrderMail.repx', 'RO', 3, false, 0);
INSERT INTO "tblCustomers" ("CustomerID", "CompanyName", "Address1", "City", "State", "ZipCode", "EMail", "Active", "intBillingMethod") VALUES
    ('RO-CUST', 'Harbour Printing', '3 Quay St', 'Springfield', 'ON', 'K1A0D4', 'ap@harbour.example', true, 2);
INSERT INTO "tblMCMN" ("lngMCMNID", "strModelClass", "strModelNumber", "strDescription") VALUES (5001, 'Copier', 'C-300', 'Colour copier');
INSERT INTO "tblServiceEquipment" ("lngSEID", "strSerialNumber", "strUnitID", "strCustomerID", "lngMCMNID", "strDescription", "ysnActive", "ysnMetered") VALUES
    (5001, 'RO-SN-1', 'U-1', 'RO-CUST', 5001, 'Front office copier', true, true),
    (5002, 'RO-SN-2', 'U-2', 'RO-CUST', 5001, 'Replacement copier', true, true);
INSERT INTO "tblServiceEquipmentMeter" ("lngSEMID", "lngSEID", "strMeterName", "strMeterLocation") VALUES
    (5001, 5001, 'Black', 'Panel'), (5002, 5001, 'Colour', 'Panel');
INSERT INTO "tblReturnOrderReasons" ("lngID", "sReason", "sDescription") VALUES (5001, 'DEF', 'Defective');
INSERT INTO "tblReturnOrderStatus" ("lngID", "sStatus", "sDescription") VALUES (5001, 'OPEN', 'Awaiting return');
INSERT INTO "tblInvoice" ("strInvoiceNumber", "strType", "strBillTo", "strShipTo", "dtmDate", "strStatus", "lngID", "dblSubTotal", "dblTax") VALUES
    ('RO-INV1', 'SI', 'RO-CUST', 'RO-CUST', '2026-10-15', 'Posted', 5001, 180, 23.4);
INSERT INTO "tblServiceRequest" ("lngServiceRequestID", "strServiceRequestID", "strBillTo", "strShipTo", "dtmServiceRequestStartDate", "ysnOpen") VALUES
    (5002, 'R-5002', 'RO-CUST', 'RO-CUST', '2026-10-10', false);
INSERT INTO "tblServiceTask" ("lngServiceTaskID", "lngServiceRequestID", "strServiceTaskNumber", "memDescription", "memWorkPerformed", "lngServiceTaskTypeID", "lngSEID", "strInvoiceNumber", "dtmServiceTaskEndDate", "ysnOpen", "ysnPMPerformed") VALUES
    (5002, 5002, 'T-5002', 'Fuser failure', 'Replaced fuser, unit still faulty', 5001, 5001, 'RO-INV1', '2026-10-12', false, false),
    (5003, 5002, 'T-5003', 'Second visit', 'Unit to be returned', 5001, 5001, 'RO-INV1', '2026-10-14', false, false);
INSERT INTO "tblReturnOrder" ("lngID", "strReturnOrderNumber", "strType", "strBillTo", "strShipTo", "dtmDate", "strInvoiceNumberLink", "lngReturnSEID", "lngReplaceSEID", "lngReturnReasonID", "strDescription", "ysnReturned", "lngServiceTaskIDLink", "strReturnWarehouse", "lngOrderStatusID") VALUES
    (5001, 'RO5001', 'RMA', 'RO-CUST', 'RO-CUST', '2026-11-01', 'RO-INV1', 5001, 5002, 5001, 'Return faulty copier', false, 5002, 'PO-MAIN', 5001);
INSERT INTO "tblReturnOrderMeters" ("lngID", "lngReturnOrderID", "lngSEMID", "lngSEID", "lngReading", "dtmReadingDate", "ysnResetOnReturn") VALUES
    (5001, 5001, 5001, 5001, 120500, '2026-11-01', false),
    (5002, 5001, 5002, 5001, 40250, '2026-11-01', true);

-- A second purchase order for the batch.
INSERT INTO "tblPO" ("strPONumber", "strSupplierID", "strWarehouseID", "dtmDate", "strStatus", "dblSubTotal", "dblOC", "dblDiscount", "dblTax") VALUES
    ('PO5002', 'PO-SUP1', 'PO-MAIN', '2026-11-09', 'Open', 100, 0, 0, 13);
INSERT INTO "tblPOLineItem" ("strPONumber", "lngLineNumber", "strItemNumber", "dblQuantityOrdered", "dblCost", "strDescription") VALUES
    ('PO5002', 5003, 'PO-TONER', 2, 50, 'Black toner');

-- Address blocks: names and first address lines.
UPDATE "tblPreferencesInvoiceAddress" SET "ysnCustomerName" = true, "ysnAddress1" = true, "ysnPOWarehouseName" = true, "ysnPOAddress1" = true, "ysnPOSupplierName" = true;
