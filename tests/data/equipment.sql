-- Sample rows for the Service standard reports of equipment, weight kits, profitability,
-- contracts and meter usage (keys 8000-8999, text keys EQ...).
UPDATE "tblOptions" SET "intCPCDecimals" = 4;

INSERT INTO "tblReport" ("lngID", "sReportPath", "FunctionName", "lngCategoryID", "ysnXMLDataset", "lngExtended", "lngDateIdentifier", "RangeType", "lngDateRangeField", "lngStatusType") VALUES
    (8001, 'EQRead.repx', 'SE_READ_METERS', 1, true, 0, 0, 'E', 0, 0),
    (8002, 'EQMean.repx', 'SE_MEAN_SERVICE', 1, true, 0, 0, 'E', 0, 0),
    (8003, 'EQAllSec.repx', 'SE_ALLSEC_LIST', 1, true, 0, 0, 'E', 0, 0),
    (8004, 'EQMonth.repx', 'SE_SEC_FILTERBYSEPURCHMONTH', 1, true, 0, 0, 'Z', 0, 0),
    (8005, 'EQKits.repx', 'WEIGHTKIT_LIST', 1, true, 0, 6, '', 18, 25),
    (8006, 'EQSecProf.repx', 'SEC_PROF_INV_LIST', 1, true, 0, 0, 'N', 0, 0),
    (8007, 'EQSeProf.repx', 'SE_PROF_LIST', 1, true, 0, 0, 'E', 0, 0),
    (8008, 'EQContract.repx', 'SEC_LIST', 1, true, 0, 0, 'N', 0, 0),
    (8009, 'EQIncidents.repx', 'SEC_INCIDENTS', 1, true, 0, 0, 'N', 0, 0),
    (8010, 'EQUsage.repx', 'SEC_METERUSAGE_LIST', 1, true, 0, 0, 'N', 0, 0),
    (8011, 'EQContractTasks.repx', 'SEC_LIST', 1, true, 1, 0, 'N', 0, 0);

INSERT INTO "tblRegion" ("strRegionID", "strRegionName") VALUES ('EQN', 'EQ North');

INSERT INTO "tblCustomers" ("CustomerID", "CompanyName", "strRegionID", "lngCustomerID", "City") VALUES
    ('EQCUST1', 'EQ Alpha Ltd', 'EQN', 8001, 'Springfield'),
    ('EQCUST2', 'EQ Beta Inc', 'EQN', 8002, 'Shelbyville');

INSERT INTO "tblBillTo" ("BillToID", "CustomerID") VALUES ('EQCUST1', 'EQCUST1'), ('EQCUST1', 'EQCUST2');

INSERT INTO "tblRequester" ("RequesterID", "FirstName", "LastName", "CustomerID") VALUES (8001, 'Ann', 'Eq', 'EQCUST1');

INSERT INTO "tblMCMN" ("lngMCMNID", "strModelClass", "strModelNumber", "strManufacturer") VALUES
    (8001, 'EQ Copier', 'EQ-M100', 'EQ Works');

INSERT INTO "tblServiceEquipment" ("lngSEID", "strSerialNumber", "strUnitID", "strCustomerID", "lngMCMNID", "dtmPurchaseDate", "ysnActive", "lngRequesterID") VALUES
    (8001, 'EQSN1', 'EQU1', 'EQCUST1', 8001, '2026-03-15', true, 8001),
    (8002, 'EQSN2', 'EQU2', 'EQCUST2', 8001, '2026-07-04', false, NULL),
    (8003, 'EQSN3', 'EQU3', 'EQCUST1', 8001, '2026-03-20', true, NULL);

INSERT INTO "tblContract" ("strContractID", "strDescription") VALUES ('EQGOLD', 'EQ Gold plan');

INSERT INTO "tblServiceEquipmentContract" ("lngSECID", "lngSEID", "strCustomerID", "strBillToID_PB", "strContractID", "dtmStartDate", "dtmEndDate", "dtmDateAdded", "ysnActive", "ysnCancelled", "dblBaseCharge", "dblOneTimeCharge", "ysnOneTimeBilled", "dblAutoIncrease", "dblRenewalIncrease") VALUES
    (8001, 8001, 'EQCUST1', 'EQCUST1', 'EQGOLD', '2026-01-01', '2027-12-31', '2026-01-01', true, false, 100, 0, false, 0, 0),
    (8002, 8002, 'EQCUST1', 'EQCUST1', 'EQGOLD', '2026-01-01', '2027-12-31', '2026-01-01', false, false, 80, 0, false, 0, 0);

INSERT INTO "tblServiceEquipmentContractAccessory" ("lngSECID", "lngSEID", "dblAccessoryValue", "dblOneTimeCharge", "ysnOneTimeBilled", "dtmDateAdded", "dblAutoIncrease", "dblRenewalIncrease") VALUES
    (8001, 8003, 15, 0, false, '2026-02-01', 0, 0);

INSERT INTO "tblServiceEquipmentMeter" ("lngSEMID", "lngSEID", "strMeterName", "strMeterLocation") VALUES
    (8001, 8001, 'EQ Black', 'Front'),
    (8002, 8001, 'EQ Color', 'Front'),
    (8003, 8002, 'EQ Black', 'Side');

INSERT INTO "tblServiceEquipmentContractMeter" ("lngSECMID", "lngSEMID", "lngSECID", "ysnConsolidated", "dblOverage", "lngStartMeterReading", "intNumDaysCallBuffer") VALUES
    (8001, 8001, 8001, false, 0.01, 1000, 5),
    (8002, 8002, 8001, false, 0.05, 200, 5),
    (8003, 8003, 8001, false, 0.02, 0, 5);

INSERT INTO "tblServiceEquipmentContractMeterIncluded" ("lngSECMID", "lngClicksIncludedInterval", "lngClicksIncludedTerm") VALUES
    (8001, 500, 6000), (8002, 100, 1200);

INSERT INTO "tblServiceRequest" ("lngServiceRequestID", "strShipTo", "ysnOpen") VALUES (8001, 'EQCUST1', false);

INSERT INTO "tblPriorityCodes" ("PriorityID", "PriorityDescription") VALUES (8001, 'EQ Normal');
INSERT INTO "tblServiceTaskType" ("lngServiceTaskTypeID", "strServiceCode") VALUES (8001, 'EQPM');

INSERT INTO "tblServiceTask" ("lngServiceTaskID", "strServiceTaskNumber", "lngServiceRequestID", "lngSEID", "lngSECID", "lngServiceTaskTypeID", "lngPriorityID", "dtmServiceTaskStartDate", "strInvoiceNumber", "ysnOpen", "dblBilledLabour", "dblBilledTravel", "dblPartsCost", "dblBilledParts", "dblExpenseCost") VALUES
    (8001, 'EQT1', 8001, 8001, 8001, 8001, 8001, '2026-02-01', 'EQSB1', false, 90, 30, 12, 20, 4),
    (8002, 'EQT2', 8001, 8001, 8001, 8001, 8001, '2026-03-11', NULL, false, 0, 0, 0, 0, 0),
    (8003, 'EQT3', 8001, NULL, NULL, 8001, 8001, '2026-03-20', 'EQSB1', false, 30, 0, 0, 0, 0),
    (8004, 'EQT4', 8001, NULL, 8001, 8001, 8001, '2026-05-02', NULL, true, 0, 0, 0, 0, 0);

INSERT INTO "tblProviders" ("ProviderID", "ProviderName", "Active") VALUES ('EQTECH', 'EQ Tech One', true);

INSERT INTO "tblServiceTaskTech" ("lngServiceTaskTechID", "lngServiceTaskID", "strProviderID", "dblBilledLabourHours", "dblBilledTravelHours") VALUES
    (8001, 8001, 'EQTECH', 1.5, 0.5),
    (8002, 8001, 'EQTECH', 2, 1),
    (8003, 8003, 'EQTECH', 1, 0),
    (8004, 8004, 'EQTECH', 2, 0.5);

INSERT INTO "tblServiceEquipmentMeterReading" ("lngSEMID", "lngMeterReading", "dtmReadingDate", "lngServiceTaskID") VALUES
    (8001, 1000, '2026-02-01', 8001),
    (8001, 1500, '2026-03-11', 8002),
    (8001, 2600, '2026-04-10', NULL),
    (8002, 200, '2026-02-01', 8001),
    (8002, 260, '2026-03-11', 8002);

INSERT INTO "tblWeightKitUOM" ("lngID", "sUnitOfMeasure") VALUES (8001, 'EQ lb'), (8002, 'EQ kg');

INSERT INTO "tblWeightKits" ("lngID", "strKitNumber", "strNISTNumber", "ysnActive", "dtmCalibration", "lWeightKitUOM", "dWeightAmount") VALUES
    (8001, 'EQKIT1', 'EQN-1', true, '2026-05-01', 8001, 50),
    (8002, 'EQKIT2', 'EQN-2', true, '2026-06-01', 8002, 20),
    (8003, 'EQKIT3', 'EQN-3', false, '2026-06-02', 8002, 10);

-- Invoices of contract 8001 / equipment 8001: a sales invoice with two detail lines, a period
-- billing with a period line and two meter lines, a service billing; equipment 8003 has only a
-- sales invoice.
INSERT INTO "tblInvoice" ("strInvoiceNumber", "strType", "lngSECID", "lngSEID", "dtmDate", "dblOC", "dblDiscount", "dblExpense", "strBillTo") VALUES
    ('EQINV1', 'I', 8001, 8001, '2026-03-01', 5, 0, 0, 'EQCUST1'),
    ('EQPB1', 'PB', 8001, NULL, '2026-03-31', 0, 2, 0, 'EQCUST1'),
    ('EQSB1', 'SB', 8001, 8001, '2026-04-01', 1, 3, 6, 'EQCUST1'),
    ('EQINV2', 'I', NULL, 8003, '2026-05-01', 0, 0, 0, 'EQCUST1');

INSERT INTO "tblInvoiceLineItem" ("lngLineNumber", "strInvoiceNumber", "strItemNumber", "dblDiscount") VALUES
    (8001, 'EQINV1', 'EQTONER', 1),
    (8002, 'EQINV1', 'EQDRUM', 0),
    (8003, 'EQINV2', 'EQTONER', 0);

INSERT INTO "tblInvoiceLineItemDetail" ("lngLineNumber", "dblQuantity", "dblCost", "dblPrice") VALUES
    (8001, 2, 10, 15),
    (8002, 1, 4, 6),
    (8003, 3, 2, 5);

INSERT INTO "tblInvoicePeriodBillingDetails" ("lngID", "strInvoiceNumber", "lngSECID", "lngSEID", "lngSEMID", "ysnPeriodCharge", "dblPeriodCharge", "dblMeterCharge", "lngCurrentReading", "dtmCurrentReadingDate", "lngLevelClicks") VALUES
    (8001, 'EQPB1', 8001, 8001, NULL, true, 100, 0, NULL, NULL, NULL),
    (8002, 'EQPB1', 8001, 8001, 8001, false, 0, 16, 2600, '2026-03-30', 1600),
    (8003, 'EQPB1', 8001, 8001, 8002, false, 0, 3, 260, '2026-03-30', 60);
