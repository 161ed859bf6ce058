-- Sample rows for the standard reports outside the Service category and for the error log.
-- Keys 9000-9999, text keys start with OT; documents are dated February 2001 so that the
-- date-range reports select only these rows.
INSERT INTO "tblReport" ("lngID", "sReportPath", "FunctionName", "lngCategoryID", "ysnXMLDataset", "lngExtended", "lngDateIdentifier", "RangeType", "lngDateRangeField", "lngStatusType") VALUES
    (9001, 'OTInventory.repx', 'INV_LIST', 2, true, 0, 0, 'I', 0, 0),
    (9002, 'OTCreditMemos.repx', 'CREDITMEMO_LIST', 3, true, 0, 6, 'C', 20, 34),
    (9003, 'OTPayments.repx', 'PAYMTS_LIST', 3, true, 0, 6, 'C', 13, 20),
    (9004, 'OTTax.repx', 'TAX_SALES', 3, true, 0, 6, 'C', 8, 20),
    (9005, 'OTSalesOrders.repx', 'SO_LIST', 3, true, 0, 6, '', 17, 24),
    (9006, 'OTInvoices.repx', 'INV_SALES', 3, true, 0, 6, 'C', 8, 20),
    (9007, 'OTCustomers.repx', 'CUST_LIST', 4, true, 0, 0, 'C', 0, 13),
    (9008, 'OTSuppliers.repx', 'SUPP_LIST', 5, true, 0, 0, 'S', 0, 13),
    (9009, 'OTPurchaseOrders.repx', 'PO_LIST', 6, true, 0, 6, '', 16, 0),
    (9010, 'OTBackEndErrors.repx', 'ERROR_BE', 7, true, 0, 0, '', 0, 0),
    (9011, 'OTClientErrors.repx', 'ERROR_CLIENT', 7, true, 0, 0, '', 0, 0),
    (9012, 'OTErrors.repx', 'ERROR', 7, true, 0, 0, '', 0, 0),
    (9013, 'OTInventoryWH.repx', 'INV_WAREHOUSE', 2, true, 0, 0, 'W', 0, 0),
    (9014, 'OTMiscTax.repx', 'TAX_MISC', 7, true, 0, 6, 'C', 8, 20);

INSERT INTO "tblPaymentTypes" ("lngPaymentTypeID", "strMethod") VALUES (9001, 'OT Cheque');
INSERT INTO "tblTaxGroups" ("GroupID", "GroupCode", "GroupDescription") VALUES (9001, 'OTGST', 'OT goods and services');
INSERT INTO "tblCurrency" ("lngCurrencyID", "sSymbol", "dblExchangeRate") VALUES (9001, 'OT$', 1.25), (9002, 'OT€', 0.8);

INSERT INTO "tblCustomers" ("lngCustomerID", "CustomerID", "CompanyName", "City", "State", "Active", "TaxGroupID", "lngPaymentTypeID", "intBillingMethod", "CreditLimit") VALUES
    (9001, 'OTC1', 'Otter Office Supply', 'Ottawa', 'ON', true, 9001, 9001, 1, 5000),
    (9002, 'OTC2', 'Osprey Printing', 'Orillia', 'ON', true, 9001, 9001, 0, 2500),
    (9003, 'OTC3', 'Old Oak Copiers', 'Oshawa', 'ON', false, 9001, 9001, 0, 0);
INSERT INTO "tblRequester" ("RequesterID", "CustomerID", "FirstName", "LastName") VALUES
    (9001, 'OTC1', 'Olive', 'Ortega'), (9002, 'OTC1', 'Oscar', 'Owens');

INSERT INTO "tblSuppliers" ("SupplierID", "SupplierName", "City", "ysnActive", "lngCurrencyID", "CreditLimit") VALUES
    ('OTS1', 'Orbit Parts', 'Oakville', true, 9002, 1000),
    ('OTS2', 'Onyx Toner', 'Owen Sound', true, 9001, 2000),
    ('OTS3', 'Obsolete Imports', 'Orono', false, NULL, 0);
INSERT INTO "tblRequesterSuppliers" ("CustomerID", "FirstName", "LastName", "ysnMainContact") VALUES
    ('OTS1', 'Opal', 'Olsen', true), ('OTS1', 'Otto', 'Ortiz', false);

INSERT INTO "tblCategory" ("CategoryID", "Name") VALUES (9001, 'OT Toner');
INSERT INTO "tblMCMN" ("lngMCMNID", "strModelClass", "strModelNumber") VALUES (9001, 'OTCLASS', 'OT-500');
INSERT INTO "tblWarehouses" ("WarehouseID", "WarehouseName", "lngWarehouseID") VALUES ('OTW1', 'OT North', 9001), ('OTW2', 'OT South', 9002);
INSERT INTO "tblTaxCategory" ("lngTaxCategoryID", "strCategoryName") VALUES (9001, 'OT TAXABLE');
INSERT INTO "tblTaxList" ("TaxID", "Description", "TaxRate") VALUES (9001, 'OT GST', 5), (9002, 'OT PST', 8);
INSERT INTO "tblTaxCategoryCode" ("lngTaxCategoryID", "lngTaxID") VALUES (9001, 9001), (9001, 9002);
INSERT INTO "tblInventory" ("ItemNumber", "Description", "CategoryID", "SupplierID", "lngMCMNID", "lngTaxCategoryID", "Serialized", "iItemType", "dblQIS", "Retail", "Cost") VALUES
    ('OT-TONER', 'OT black toner', 9001, 'OTS1', 9001, 9001, false, 1, 12, 80, 45),
    ('OT-DRUM', 'OT drum unit', 9001, 'OTS2', 9001, 9001, false, 1, 3, 150, 90);
INSERT INTO "tblInventoryStockProf" ("KeyID", "ItemNumber", "WarehouseID", "QuantityInStock", "ReorderPoint", "ReorderQuantity", "strBinLocation") VALUES
    (9001, 'OT-TONER', 'OTW1', 10, 2, 5, 'A1'),
    (9002, 'OT-TONER', 'OTW2', 2, 1, 2, 'B1'),
    (9003, 'OT-DRUM', 'OTW1', 3, 1, 1, 'A2');

-- Credit memos: two in February, one in March (outside the range).
INSERT INTO "tblCreditMemo" ("lngID", "strCreditNumber", "strType", "lBillToID", "lShipToID", "dtmDate", "dblSubTotal", "dblTax", "dblDiscount", "dblExchangeRate", "lngCurrencyID", "lngRequesterID", "ysnApproved", "ysnPrinted") VALUES
    (9001, 'OTCM1', 'C', 9001, 9002, '2001-02-10', 100, 5, 0, 1.25, 9001, 9001, true, true),
    (9002, 'OTCM2', 'C', 9002, 9002, '2001-02-20', 40, 2, 0, 1.25, 9001, NULL, false, false),
    (9003, 'OTCM3', 'C', 9001, 9001, '2001-03-05', 60, 3, 0, 1.25, 9001, NULL, false, false);
INSERT INTO "tblCreditMemoLineItem" ("lngLineNumber", "strCreditNumber", "strItemNumber", "strDescription", "dblQtyReturned", "dblPrice", "dblPriceConverted", "ysnOC") VALUES
    (9001, 'OTCM1', 'OT-TONER', 'OT black toner', 1, 80, 100, false),
    (9002, 'OTCM1', 'OT-DRUM', 'OT drum unit', 1, 0, 0, false),
    (9003, 'OTCM1', NULL, 'OT restocking fee', 1, 8, 10, true),
    (9004, 'OTCM2', 'OT-TONER', 'OT black toner', 1, 32, 40, false),
    (9005, 'OTCM2', NULL, 'OT freight', 1, 2.4, 3, true);

-- Invoices: OTI1 and OTI2 for OTC1, OTI3 for OTC2, all in February.
INSERT INTO "tblInvoice" ("lngID", "strInvoiceNumber", "strType", "strBillTo", "strShipTo", "dtmDate", "strSalesman", "dblSubTotal", "dblTax", "dblOC", "dblDiscount", "dblExpense", "dblExchangeRate", "lngCurrencyID", "ysnPrinted") VALUES
    (9001, 'OTI1', 'I', 'OTC1', 'OTC1', '2001-02-05', 'OTREP', 230, 11.5, 0, 0, 0, 1, 9001, true),
    (9002, 'OTI2', 'I', 'OTC1', 'OTC2', '2001-02-12', 'OTREP', 80, 4, 0, 0, 0, 1, 9001, true),
    (9003, 'OTI3', 'I', 'OTC2', 'OTC2', '2001-02-14', 'OTREP', 150, 7.5, 0, 0, 0, 1, 9001, true);
INSERT INTO "tblInvoiceLineItem" ("lngLineNumber", "strInvoiceNumber", "strItemNumber", "strDescription", "dblQuantityOrdered", "dblQS", "dblPrice", "dblPriceConverted", "ysnSerialized") VALUES
    (9001, 'OTI1', 'OT-TONER', 'OT black toner', 1, 1, 80, 80, false),
    (9002, 'OTI1', 'OT-DRUM', 'OT drum unit', 1, 1, 150, 150, false),
    (9003, 'OTI2', 'OT-TONER', 'OT black toner', 1, 1, 80, 80, false),
    (9004, 'OTI3', 'OT-DRUM', 'OT drum unit', 1, 1, 150, 150, false);
INSERT INTO "tblInvoiceLineItemDetail" ("lngLineNumber", "dblQuantity", "dblCost", "dblPrice", "dblPriceConverted", "strWarehouseID") VALUES
    (9001, 1, 45, 80, 80, 'OTW1'), (9002, 1, 90, 150, 150, 'OTW1'), (9003, 1, 45, 80, 80, 'OTW1'), (9004, 1, 90, 150, 150, 'OTW1');
-- Both taxes were charged on the toner line of OTI1; only GST on its drum line and on OTI2.
INSERT INTO "tblInvoiceLineItemTaxDetail" ("lngLineNumber", "lngTaxID", "strTaxName", "dblTaxRate", "dblTax") VALUES
    (9001, 9001, 'OT GST', 5, 4), (9001, 9002, 'OT PST', 8, 6.4), (9002, 9001, 'OT GST', 5, 7.5), (9003, 9001, 'OT GST', 5, 4);
INSERT INTO "tblInvoicePayments" ("strInvoiceNumber", "dtmPaymentDate", "dblAmount", "lngPaymentTypeID", "strReference") VALUES
    ('OTI1', '2001-02-15', 100, 9001, 'OT-CHQ-1'),
    ('OTI1', '2001-03-15', 141.5, 9001, 'OT-CHQ-2'),
    ('OTI2', '2001-02-20', 84, 9001, 'OT-CHQ-3');

-- Sales orders: two open in February, one converted.
INSERT INTO "tblSalesOrder" ("lngID", "strSalesOrderNumber", "strType", "strBillTo", "strShipTo", "dtmDate", "strSalesman", "dblSubTotal", "dblExchangeRate", "lngRequesterID", "ysnConverted", "ysnQuote") VALUES
    (9001, 'OTSO1', 'P', 'OTC1', 'OTC2', '2001-02-03', 'OTREP', 230, 1, 9001, false, false),
    (9002, 'OTSO2', 'P', 'OTC2', 'OTC2', '2001-02-04', 'OTREP', 80, 1, NULL, false, false),
    (9003, 'OTSO3', 'P', 'OTC2', 'OTC2', '2001-02-05', 'OTREP', 80, 1, NULL, true, false);
INSERT INTO "tblSalesOrderLineItem" ("lngLineNumber", "strSalesOrderNumber", "strItemNumber", "strDescription", "dblTotalQuantityOrdered", "strUnit", "dblPriceConverted", "intSortOrder") VALUES
    (9001, 'OTSO1', 'OT-TONER', 'OT black toner', 1, 'EA', 80, 1),
    (9002, 'OTSO1', 'OT-DRUM', 'OT drum unit', 1, 'EA', 150, 2),
    (9003, 'OTSO2', 'OT-TONER', 'OT black toner', 1, 'EA', 80, 1);

-- Purchase orders: two received in February, one in March.
INSERT INTO "tblPO" ("strPONumber", "strSupplierID", "strWarehouseID", "dtmDate", "dtmDateReceived", "ysnReceived", "dblSubTotal") VALUES
    ('OTPO1', 'OTS1', 'OTW1', '2001-01-20', '2001-02-02', true, 450),
    ('OTPO2', 'OTS2', 'OTW1', '2001-01-25', '2001-02-09', true, 270),
    ('OTPO3', 'OTS2', 'OTW1', '2001-02-25', '2001-03-09', true, 90),
    ('OTPO4', 'OTS3', 'OTW1', '2001-02-10', '2001-02-15', true, 45);
INSERT INTO "tblPOLineItem" ("strPONumber", "lngLineNumber", "strItemNumber", "dblQuantityOrdered", "dblCost", "strDescription") VALUES
    ('OTPO1', 9001, 'OT-TONER', 10, 45, 'OT black toner'),
    ('OTPO2', 9002, 'OT-DRUM', 2, 90, 'OT drum unit'),
    ('OTPO2', 9003, 'OT-TONER', 2, 45, 'OT black toner'),
    ('OTPO3', 9004, 'OT-DRUM', 1, 90, 'OT drum unit'),
    ('OTPO4', 9005, 'OT-TONER', 1, 45, 'OT black toner');

-- Error logs.
INSERT INTO "tblBEerrorlog" ("lngKeyID", "lngErrorNumber", "dtmDate", "strUserName", "strCurrentDB", "strObjectType", "strObjectName", "strErrorMessage") VALUES
    (9001, 3021, '2001-02-05', 'OTUSER', 'OTDB', 'Form', 'frmInvoice', 'OT no current record'),
    (9002, 94, '2001-02-06', 'OTADMIN', 'OTDB', 'Module', 'modPost', 'OT invalid use of null'),
    (9004, 91, '2001-02-28 16:45', 'OTADMIN', 'OTDB', 'Module', 'modClose', 'OT object not set'),
    (9003, 11, '2001-03-20', 'OTUSER', 'OTDB', 'Form', 'frmPO', 'OT division by zero');
INSERT INTO "tblLogError" ("lngKeyID", "dtmTime", "strUserName", "strInformation", "strMessage", "strMisc") VALUES
    (9001, '2001-02-05 07:30', 'OTUSER', 'Login', 'OT password expired', 'OT-WS1'),
    (9002, '2001-02-05 09:00', 'OTUSER', 'Invoice', 'OT printer offline', 'OT-WS1'),
    (9003, '2001-02-05 11:00', 'OTUSER', 'Posting', 'OT period closed', 'OT-WS1'),
    (9004, '2001-02-05 10:00', 'OTADMIN', 'Backup', 'OT disk full', 'OT-SRV'),
    (9005, '2001-03-01 10:00', 'OTADMIN', 'Backup', 'OT tape missing', 'OT-SRV');
