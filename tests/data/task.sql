-- Task tickets: task 4001 is open (charges recalculated), task 4002 is closed and invoiced and is
-- the earlier task on the same equipment. Keys 4000-4999, text keys TK....
INSERT INTO "tblReport" ("lngID", "sReportPath", "FunctionName", "lngCategoryID", "ysnXMLDataset", "lngExtended") VALUES
    (4001, 'TaskTicket.repx', 'TASKTICKET', 1, true, 0),
    (4002, 'TaskTicketLast.repx', 'TASK_LAST_READINGS_ROUNDNEARESTHALF', 1, true, 0),
    (4003, 'TaskBonus.repx', 'TASKBONUSREPORT', 1, true, 0),
    (4004, 'TaskMail.repx', 'TASKMAIL', 1, false, 0);

-- Tax: the bill-to customer's tax group (TK group 4001: 5% + 8%).
UPDATE "tblPreferences" SET "intServiceBillingTaxGroup" = 2, "ysnTaxByLineItem" = false, "ysnRateByTechnician" = false,
    "lngServiceDeptTaxGroup" = COALESCE("lngServiceDeptTaxGroup", 0),
    "lngDefaultTravelTaxCat" = COALESCE("lngDefaultTravelTaxCat", 0), "lngDefaultLabourTaxCat" = COALESCE("lngDefaultLabourTaxCat", 0);
INSERT INTO "tblTaxList" ("TaxID", "TaxCode", "TaxRate") VALUES (4001, 'TKA', 0.05), (4002, 'TKB', 0.08);
INSERT INTO "tblTaxDetail" ("GroupID", "TaxID") VALUES (4001, 4001), (4001, 4002);

INSERT INTO "tblCustomers" ("CustomerID", "CompanyName", "TaxGroupID", "strRegionID", "Comments") VALUES
    ('TKBILL', 'TK Billing Ltd', '4001', NULL, 'Bill-to notes'),
    ('TKSHIP', 'TK Site Works', '4001', 'TKR1', 'Ship-to notes');
INSERT INTO "tblRegion" ("strRegionID", "strRegionName") VALUES ('TKR1', 'TK North');
INSERT INTO "tblRequester" ("RequesterID", "CustomerID", "FirstName", "LastName", "Phone", "intExtension", "strRequesterEmail") VALUES
    (4001, 'TKSHIP', 'Tina', 'Kerr', '555-0100', 12, 'tina@example.com');
INSERT INTO "tblServiceRequestType" ("lngServiceRequestTypeID", "strServiceCode") VALUES (4001, 'TKCALL');
INSERT INTO "tblServiceRequest" ("lngServiceRequestID", "strShipTo", "strBillTo", "lngRequesterID", "lngServiceRequestTypeID",
    "dtmServiceRequestStartDate", "dblServiceRequestStartTime", "strServiceRequestID") VALUES
    (4001, 'TKSHIP', 'TKBILL', 4001, 4001, '2026-03-02', 0.375, 'TKR-4001');
INSERT INTO "tblServiceTaskType" ("lngServiceTaskTypeID", "strServiceCode") VALUES (4001, 'TKREPAIR'), (4002, 'TKPM'), (4003, 'PRESSURE GEAR ONLY');
INSERT INTO "tblServiceTaskTypesMulti" ("lngServiceTaskID", "lngServiceTaskTypeID") VALUES (4001, 4002);
INSERT INTO "tblServiceStatus" ("lngID", "sStatusName") VALUES (4001, 'TK In progress');
INSERT INTO "tblMCMN" ("lngMCMNID", "strModelClass", "strModelNumber", "strManufacturer") VALUES (4001, 'Scale', 'S-100', 'TK Scales');
INSERT INTO "tblServiceEquipment" ("lngSEID", "strSerialNumber", "strDescription", "strLocation", "strUnitID", "lngMCMNID", "dblServiceCharge") VALUES
    (4001, 'TKSN1', 'Floor scale', 'Dock', 'U1', 4001, 40),
    (4002, 'TKSN2', 'Bench scale', 'Lab', 'U2', 4001, 25);

INSERT INTO "tblServiceTask" ("lngServiceTaskID", "strServiceTaskNumber", "lngServiceRequestID", "lngSEID", "lngServiceTaskTypeID",
    "lngServiceStatusID", "memDescription", "memWorkPerformed", "ysnOpen", "ysnPMPerformed", "ysnInHouse", "ysnCallBack", "ysnProblemAlert", "ysnPMDue",
    "dtmServiceTaskCreatedDate", "dblServiceTaskCreatedTime", "dtmServiceTaskStartDate", "dtmServiceTaskScheduledDate", "dblServiceTaskScheduledTime",
    "strLabourRateID", "strTravelRateID", "intLabourIncludedFlag", "intTravelIncludedFlag", "dblTravelSurcharge", "dblLabourSurcharge",
    "dblServiceCharge", "ysnUseSECharge", "dblServiceTaskETTR", "strInvoiceNumber",
    "dblBilledParts", "dblBilledLabour", "dblBilledTravel", "dblExpenseAmount", "sCreatedUser") VALUES
    (4001, 'TK-4001', 4001, 4001, 4001, 4001, 'Scale reads high', 'Recalibrated', true, false, false, false, false, false,
     '2026-03-02', 0.375, '2026-03-02', '2026-03-02', 0.3125, 'TKLAB', 'TKTRV', 0, 0, 5, 10, 30, true, 2.5, NULL, 0, 0, 0, 0, 'admin'),
    (4002, 'TK-4002', 4001, 4001, 4003, 4001, 'Annual check', 'Checked', false, true, false, false, false, false,
     '2026-02-02', 0.375, '2026-02-02', '2026-02-02', 0.375, 'TKLAB', 'TKTRV', 0, 0, 0, 0, 0, false, 1, 'TKINV1', 100, 80, 20, 7, 'admin');
INSERT INTO "tblServiceTaskSEMulti" ("lngServiceTaskID", "lngSEID", "dblServiceCharge") VALUES (4001, 4002, 15);
INSERT INTO "tblInvoice" ("lngID", "strInvoiceNumber", "strBillTo", "strShipTo", "dblTax", "dblSubTotal", "dblOC", "dblExpense", "dblDiscount") VALUES
    (4001, 'TKINV1', 'TKBILL', 'TKSHIP', 9.5, 1000, 50, 25, 75);

-- Two technicians: labour and travel hours billed, times of day as fractions of a day.
INSERT INTO "tblProviders" ("ProviderID", "ProviderName", "dblBonus", "sPosition") VALUES
    ('TKT1', 'Tom Kay', 0.2, 'General Operator (GO)'), ('TKT2', 'Tara King', 0.2, 'Technician');
INSERT INTO "tblServiceTaskTech" ("lngServiceTaskTechID", "lngServiceTaskID", "strProviderID", "dblBilledLabourHours", "dblBilledTravelHours", "intMileage",
    "dtmTravelStartDate", "dblTravelStartTime", "dblTravelEndTime", "dtmLabourStartDate", "dblLabourStartTime", "dtmLabourEndDate", "dblLabourEndTime") VALUES
    (4001, 4001, 'TKT1', 1.0, 0.25, 10, '2026-03-02', 0.3125, 0.34375, '2026-03-02', 0.34375, '2026-03-03', 0.40625),
    (4002, 4001, 'TKT2', 0.5, 0.25, 15, '2026-03-02', 0.3333333333333333, 0.3541666666666667, '2026-03-02', 0.9583333333333334, '2026-03-03', 0.0208333333333333),
    (4003, 4002, 'TKT1', 2, 0, 0, '2026-02-02', 0.3, 0.3, '2026-02-02', 0.3, '2026-02-04', 0.6),
    (4004, 4002, 'TKT2', 1, 0, 0, '2026-02-03', 0.3, 0.3, '2026-02-03', 0.3, '2026-02-04', 0.6);
INSERT INTO "tblServiceTaskTravel" ("lngKeyID", "lngServiceTaskTechID", "dtmStartDate", "dblStartTime", "dtmEndDate", "dblEndTime", "dblOverTimeHours") VALUES
    (4001, 4001, '2026-03-02', 0.3125, '2026-03-02', 0.34375, 0.25),
    (4002, 4002, '2026-03-02', 0.3333333333333333, '2026-03-02', 0.3541666666666667, 0.25);
INSERT INTO "tblServiceTaskLabour" ("lngKeyID", "lngServiceTaskTechID", "dtmStartDate", "dblStartTime", "dtmEndDate", "dblEndTime", "dblOverTimeHours") VALUES
    (4001, 4001, '2026-03-02', 0.34375, '2026-03-02', 0.4375, 0.4),
    (4002, 4002, '2026-03-02', 0.9583333333333334, '2026-03-03', 0.0208333333333333, 0),
    (4003, 4001, '2026-03-03', 0.375, '2026-03-03', 0.40625, 0);
INSERT INTO "tblLaborRate" ("lngID", "LaborCode", "Min5", "Min10", "Min15", "Min30", "Min45", "Min60",
    "Next5", "Next10", "Next15", "Next20", "Next25", "Next30", "Next35", "Next40", "Next45", "Next50", "Next55", "Next60") VALUES
    (4001, 'TKLAB', 15, 25, 35, 60, 80, 100, 5, 10, 15, 20, 25, 30, 35, 40, 45, 50, 55, 60),
    (4002, 'TKTRV', 5, 10, 15, 30, 45, 50, 5, 10, 15, 20, 25, 30, 35, 40, 45, 50, 55, 60);

-- Parts, expenses, meters, weight kits and custom fields of task 4001.
INSERT INTO "tblInventory" ("ItemNumber", "Description", "lngTaxCategoryID") VALUES ('TKP1', 'Load cell', 4001), ('TKP2', 'Cable', 4001);
INSERT INTO "tblServiceTaskPartsUsed" ("lngLineNumber", "lngTaskID", "strItemNumber", "strDescription", "dblQuantity", "dblPriceConverted", "dblAvgRetail", "strUnit", "ysnContract", "ysnEstimated", "dblAvgCost") VALUES
    (4001, 4001, 'TKP1', 'Load cell', 2, 10, 10, 'EA', false, false, 7),
    (4002, 4001, 'TKP2', 'Cable', 1, 5.5, 6, 'EA', false, false, 3);
INSERT INTO "tblServiceTaskPartsUsedDetail" ("lngLineNumber", "dblQuantity", "dblPriceConverted", "strWarehouseID", "dblCost", "strSerialNumber") VALUES
    (4001, 2, 10, 'TKW', 7, 'LC-1'), (4002, 1, 5.5, 'TKW', 3, NULL);
INSERT INTO "tblExpenseTypes" ("lngExpenseTypeID", "strName", "lngTaxCategoryID") VALUES (4001, 'TK Travel costs', 4001);
INSERT INTO "tblPaymentTypes" ("lngPaymentTypeID", "strMethod") VALUES (4001, 'TK Cash');
INSERT INTO "tblServiceTaskExpenses" ("lngTaskID", "strName", "strDescription", "dblPrice", "dblCost", "lngPaymentTypeID", "dQuantity", "dRetailPrice", "dblPriceConverted", "lngExpenseTypeID") VALUES
    (4001, 'TK Parking', 'Lot', 12, 10, 4001, 1, 12, 12, 4001),
    (4001, 'TK Tolls', 'Bridge', 4, 4, 4001, 2, 4, 4, 4001);
INSERT INTO "tblServiceEquipmentMeter" ("lngSEMID", "lngSEID", "strMeterName") VALUES (4001, 4001, 'Counts'), (4002, 4001, 'Hours');
INSERT INTO "tblServiceEquipmentMeterReading" ("lngSEMID", "lngServiceTaskID", "lngMeterReading", "dtmReadingDate") VALUES
    (4001, 4001, 1200, '2026-03-02'), (4002, 4001, 300, '2026-03-02'),
    (4001, 4002, 1100, '2026-02-02'), (4002, 4002, 280, '2026-02-02');
INSERT INTO "tblWeightKits" ("lngID", "strKitNumber", "strNISTNumber", "memDescription") VALUES (4001, 'TKK1', 'N-1', 'Kit one'), (4002, 'TKK2', 'N-2', 'Kit two');
INSERT INTO "tblServiceTaskSEWeightKits" ("lngID", "lngServiceTaskID", "lngSEID", "lngWeightKitID") VALUES
    (4001, 4001, 4001, 4001), (4002, 4001, 4002, 4001), (4003, 4001, 4001, 4002);
INSERT INTO "tblServiceUserFields" ("lngFieldID", "strLabel", "ysnPrintAlways") VALUES (4001, 'TK Gate code', true), (4002, 'TK Dock', false);
INSERT INTO "tblServiceTaskUserFields" ("lngFieldID", "lngTaskID", "strValue") VALUES (4002, 4001, 'Bay 3'), (4001, 4002, 'North gate');

-- The bonus module's pool for invoice TKINV1.
CREATE TABLE "tblTKBonus" ("strPrimaryKey" varchar(255), "Field1" varchar(255));
INSERT INTO "tblTKBonus" VALUES ('TKINV1', '0.3');
INSERT INTO "tblUserTables" ("strCategory", "strDescription", "strTableName") VALUES ('INVSB', 'BONUS MODULE', 'tblTKBonus');
