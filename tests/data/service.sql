-- Standard reports of the Service category (issue 11): default builder, SER_, SERINVOICE_,
-- CUSTSERVICE_ and PARTSUSED.
INSERT INTO "tblReport" ("lngID", "sReportPath", "FunctionName", "lngCategoryID", "ysnXMLDataset", "lngExtended", "lngDateIdentifier", "RangeType", "lngDateRangeField", "lngStatusType") VALUES
    (7001, 'SVTech.repx', 'GETTECHTIMESUMMARY', 1, true, 0, 6, 'T', 3, 7),
    (7002, 'SVBasic.repx', 'SER_SVBASIC', 1, true, 0, 6, 'C', 3, 7),
    (7003, 'SVInvoice.repx', 'SERINVOICE_SV', 1, true, 0, 6, 'C', 5, 2),
    (7004, 'SVCustomer.repx', 'CUSTSERVICE_SV', 1, true, 0, 0, 'C', 0, 13),
    (7005, 'SVParts.repx', 'PARTSUSED_SV', 1, true, 0, 6, 'W', 3, 7),
    (7006, 'SVBranch.repx', 'SER_SVBRANCH', 1, true, 0, 0, NULL, 0, 0),
    (7007, 'SVParTech.repx', 'SER_PARMETECH', 1, true, 0, 6, 'T', 3, 7),
    (7008, 'SVUseTax.repx', 'PARTSUSED_T&T', 1, true, 0, 6, 'W', 3, 7);

INSERT INTO "tblCustomers" ("CustomerID", "CompanyName", "lngCustomerID", "State", "City", "Active", "intBillingMethod", "DiscountPercent", "CreditLimit") VALUES
    ('SV-C1', 'SV Alpha Co', 7001, 'IL', 'Springfield', true, 2, 5, 1000),
    ('SV-C2', 'SV Beta Co', 7002, 'OH', 'Dayton', true, 1, 0, 500),
    ('SV-C3', 'SV Gamma Co', 7003, 'OH', 'Akron', false, 3, 0, 0);

INSERT INTO "tblProviders" ("ProviderID", "ProviderName", "strZoneID") VALUES
    ('SVT1', 'SV Tech One', 'SVZ'), ('SVT2', 'SV Tech Two', 'SVZ');

INSERT INTO "tblServiceRequestType" ("lngServiceRequestTypeID", "strServiceCode", "strDescription") VALUES
    (7001, 'SVPM', 'SV Preventive');

INSERT INTO "tblServiceRequest" ("lngServiceRequestID", "strServiceRequestID", "strShipTo", "strBillTo", "lngServiceRequestTypeID", "dtmServiceRequestStartDate", "dblServiceRequestStartTime", "ysnOpen") VALUES
    (7001, 'SV7001', 'SV-C1', 'SV-C1', 7001, '2026-03-01', 0.375, true),
    (7002, 'SV7002', 'SV-C2', 'SV-C2', 7001, '2026-03-05', 0.5, false),
    (7003, 'SV7003', 'SV-C4', 'SV-C4', 7001, '2026-06-10', 0.5, true);

INSERT INTO "tblServiceTask" ("lngServiceTaskID", "strServiceTaskNumber", "lngServiceRequestID", "lngServiceTaskTypeID", "lngPriorityID", "dtmServiceTaskCreatedDate", "dblServiceTaskCreatedTime", "dtmServiceTaskStartDate", "dblServiceTaskStartTime", "dtmServiceTaskEndDate", "dblServiceTaskEndTime", "ysnOpen", "ysnBilled", "ysnPMPerformed", "dblLabourSurcharge", "dblTravelSurcharge", "strInvoiceNumber", "strLabourRateID", "memDescription") VALUES
    (7001, 'SV7001-1', 7001, 7001, 7001, '2026-03-02', 0.375, '2026-03-02', 0.4375, '2026-03-03', 0.5, false, true, true, 0, 0, 'SVI-1', 'SVLR', 'SV first visit'),
    (7002, 'SV7001-2', 7001, 7001, 7001, '2026-03-10', 0.5, '2026-03-10', 0.5, '2026-03-12', 0.5, true, false, false, 0, 0, NULL, 'SVLR', 'SV second visit'),
    (7003, 'SV7002-1', 7002, 7001, 7001, '2026-04-10', 0.5, '2026-04-10', 0.5, '2026-04-11', 0.625, false, false, false, 0, 0, NULL, 'SVLR', 'SV April visit'),
    (7004, 'SV7003-1', 7003, 7001, 7001, '2026-06-10', 0.5, '2026-06-10', 0.5, NULL, NULL, true, false, false, 0, 0, NULL, 'SVLR', 'SV June visit');

INSERT INTO "tblServiceTaskTech" ("lngServiceTaskTechID", "lngServiceTaskID", "strProviderID", "dtmAssignedDate", "dblAssignedTime", "ysnWebClosed") VALUES
    (7001, 7001, 'SVT1', '2026-03-02', 0.375, true),
    (7002, 7001, 'SVT2', '2026-03-02', 0.375, true),
    (7003, 7002, 'SVT1', '2026-03-10', 0.5, false),
    (7004, 7003, 'SVT2', '2026-04-10', 0.5, true),
    (7005, 7004, 'SVT1', '2026-06-10', 0.5, false),
    (7006, 7004, 'SVT2', '2026-06-10', 0.5, false);

UPDATE "tblPreferences" SET "dblMileageRate" = 0.55;
UPDATE "tblOptions" SET "BeginWorkWeek" = 2, "EndWorkWeek" = 6, "BeginWorkDay" = '1899-12-30 08:00', "EndWorkDay" = '1899-12-30 17:00';

INSERT INTO "tblServiceTaskType" ("lngServiceTaskTypeID", "strServiceCode", "strDescription") VALUES (7001, 'SVREP', 'SV Repair');
INSERT INTO "tblPriorityCodes" ("PriorityID", "PriorityDescription", "StdCompletion") VALUES (7001, 'SV Normal', 4);

-- Labour: 1.5 h (SVT1) and 3 h (SVT2) on task 7001; travel 1.5 h (SVT1).
INSERT INTO "tblServiceTaskLabour" ("lngKeyID", "lngServiceTaskTechID", "dtmStartDate", "dblStartTime", "dtmEndDate", "dblEndTime") VALUES
    (7001, 7001, '2026-03-02', 0.4375, '2026-03-02', 0.5),
    (7002, 7002, '2026-03-02', 0.5, '2026-03-02', 0.625);
INSERT INTO "tblServiceTaskTravel" ("lngKeyID", "lngServiceTaskTechID", "dtmStartDate", "dblStartTime", "dtmEndDate", "dblEndTime") VALUES
    (7001, 7001, '2026-03-02', 0.375, '2026-03-02', 0.4375);

INSERT INTO "tblInvoice" ("lngID", "strInvoiceNumber", "strType", "strBillTo", "strShipTo", "dtmDate", "lngCurrencyID", "dblSubTotal", "dblTax", "dblOC", "dblDiscount", "dblExpense", "ysnPrinted", "strStatus") VALUES
    (7001, 'SVI-1', 'SI', 'SV-C1', 'SV-C1', '2026-03-03', 7001, 250, 12.5, 0, 0, 0, true, 'OPEN');
INSERT INTO "tblCurrency" ("lngCurrencyID", "sSymbol", "dblExchangeRate") VALUES (7001, 'SV$', 1);
INSERT INTO "tblInvoiceLineItem" ("lngLineNumber", "strInvoiceNumber", "strItemNumber", "strDescription", "dblQuantityOrdered", "dblPrice", "ysnShowAmount") VALUES
    (7001, 'SVI-1', 'SVP-1', 'SV Filter', 2, 25, true),
    (7002, 'SVI-1', 'SVP-2', 'SV Belt', 1, 200, true);
INSERT INTO "tblInvoiceLineItemDetail" ("lngLineNumber", "dblQuantity", "dblPrice", "dblPriceConverted", "dblCost", "strWarehouseID") VALUES
    (7001, 2, 25, 25, 10, 'SVW1'),
    (7002, 1, 200, 200, 120, 'SVW1');

INSERT INTO "tblCategory" ("CategoryID", "Name") VALUES (7001, 'SV Parts'), (7002, 'Parts');
INSERT INTO "tblInventory" ("ItemNumber", "Description", "CategoryID", "iItemType") VALUES
    ('SVP-1', 'SV Filter', 7001, 1), ('SVP-2', 'SV Belt', 7002, 1);
INSERT INTO "tblServiceTaskPartsUsed" ("lngLineNumber", "lngTaskID", "strItemNumber", "strDescription", "strUnit", "dblAvgCost", "ysnContract", "ysnEstimated") VALUES
    (7011, 7001, 'SVP-1', 'SV Filter', 'EA', 10, false, false),
    (7012, 7001, 'SVP-2', 'SV Belt', 'EA', 120, false, false),
    (7013, 7002, 'SVP-1', 'SV Filter', 'EA', 10, false, false);
INSERT INTO "tblServiceTaskPartsUsedDetail" ("lngLineNumber", "dblQuantity", "dblPriceConverted", "dblCost", "strWarehouseID") VALUES
    (7011, 2, 25, 10, 'SVW1'), (7012, 1, 200, 120, 'SVW2'), (7013, 3, 25, 10, 'SVW2');

-- Use tax of the PARTSUSED_T&T report on tasks of Illinois customers.
INSERT INTO "tblTaxList" ("TaxID", "TaxCode", "TaxRate") VALUES (7001, 'USE_Parts', 0.0625), (7002, 'USE_Supplies', 0.05), (7003, 'USE_Machines', 0.01);
