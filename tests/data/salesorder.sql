-- Sales orders and picking slips (issue 5): keys 2000-2999, text keys starting with SO.
INSERT INTO "tblReport" ("lngID", "sReportPath", "FunctionName", "lngCategoryID", "ysnXMLDataset", "lngExtended") VALUES
    (2000, 'SOOrder.repx', 'SO_ORDER', 3, true, 0),
    (2001, 'SOKit.repx', 'SO_KITDETAILS', 3, true, 0),
    (2002, 'SOSplit.repx', 'SO_SPLITSER', 3, true, 0),
    (2003, 'SOPick.repx', 'PK_SPLITSER', 3, true, 0),
    (2004, 'SOMail.repx', 'SO_MAIL', 3, false, 0);

INSERT INTO "tblCurrency" ("lngCurrencyID", "sSymbol", "dblExchangeRate") VALUES (2001, 'SO$', 1.25);
INSERT INTO "tblRequester" ("RequesterID", "CustomerID", "FirstName", "MiddleInitial", "LastName", "Phone", "intExtension", "strRequesterEmail") VALUES
    (2001, 'SOCUST1', 'Ann', 'B', 'Lee', '555-2001', 21, 'ann@so.example');
INSERT INTO "tblPaymentTerms" ("PaymentTerm") VALUES ('SO Net 30');
INSERT INTO "tblPaymentScheduleTypes" ("lngPaymentScheduleID", "strPaymentSchedule") VALUES (2001, 'SO Monthly');
INSERT INTO "tblServiceRequestType" ("lngServiceRequestTypeID", "strServiceCode") VALUES (2001, 'SOSVC');
INSERT INTO "tblProviders" ("ProviderID", "ProviderName") VALUES ('SOP1', 'SO Provider');
INSERT INTO "tblCustomers" ("CustomerID", "CompanyName", "strRegionID") VALUES ('SOCUST1', 'SO Bill Co', 'SOR1'), ('SOCUST2', 'SO Ship Co', 'SOR2');

-- SO2001: an order with a requester, a kit and charges; SO2002: a service order with a rental line, no requester and
-- a piece of equipment.
INSERT INTO "tblSalesOrder" ("strSalesOrderNumber", "strType", "dtmDate", "strCustomerPO", "strPaymentTerms", "strSalesman", "strOrderSource", "strShippedVia",
    "dblSubTotal", "dblDiscount", "dblOC", "dblTax", "lngID", "lngRequesterID", "strProviderID", "lngServiceRequestTypeID", "lngPaymentScheduleID",
    "strBillTo", "strShipTo", "dblExchangeRate", "lngCurrencyID", "lngSEID") VALUES
    ('SO2001', 'I', '2024-03-05', 'SOPO-1', 'SO Net 30', 'SOREP', 'SOWEB', 'SOTRUCK', 430, 5, 12, 21.5, 2001, 2001, 'SOP1', 2001, 2001, 'SOCUST1', 'SOCUST2', 1.25, 2001, NULL),
    ('SO2002', 'SI', '2024-03-06', 'SOPO-2', NULL, 'SOREP', 'SOWEB', 'SOTRUCK', 60, 0, 0, 0, 2002, NULL, NULL, NULL, NULL, 'SOCUST1', 'SOCUST1', 1, 2001, 2001);
INSERT INTO "tblServiceEquipment" ("lngSEID", "strSerialNumber", "strCustomerID", "lngMCMNID") VALUES (2001, 'SOSN-1', 'SOCUST1', 2001);

INSERT INTO "tblSalesOrderLineItem" ("lngLineNumber", "strSalesOrderNumber", "intSortOrder", "strItemNumber", "strDescription", "dblTotalQuantityOrdered", "strUnit", "dblPriceConverted", "ysnRental", "ysnSerialized") VALUES
    (2001, 'SO2001', 1, 'SOITEM1', 'SO Widget', 2, 'EA', 25, false, false),
    (2002, 'SO2001', 2, 'SOITEM2', 'SO Scanner', 3, 'EA', 100, false, true),
    (2003, 'SO2002', 1, 'SOITEM1', 'SO Widget', 1, 'EA', 25, false, false),
    (2004, 'SO2002', 2, 'SOITEM3', 'SO Copier', 1, 'MO', 35, true, false);
INSERT INTO "tblMCMN" ("lngMCMNID", "strModelClass", "strModelNumber") VALUES (2001, 'SOMC', 'SOMN');
INSERT INTO "tblInventory" ("ItemNumber", "lngMCMNID") VALUES ('SOITEM1', 2001), ('SOITEM2', 2001);
INSERT INTO "tblInventoryStockProf" ("ItemNumber", "WarehouseID", "strBinLocation") VALUES
    ('SOITEM1', 'MAIN', 'SO-A1'), ('SOITEM2', 'MAIN', 'SO-B2'), ('SOITEM2', 'SOVAN', 'SO-V9');

INSERT INTO "tblSalesOrderKits" ("lngLineID", "strSalesOrderNumber", "strKit", "strKitDesc", "dblTotalQuantityOrdered", "strUnit", "dblPrice") VALUES
    (2001, 'SO2001', 'SOKIT1', 'SO Kit', 2, 'KT', 40);
INSERT INTO "tblSalesOrderKitsDetails" ("lngLineID", "lngLineNumber", "strItemNumber", "strDescription", "dblTotalQuantityOrdered", "strUnit", "dblPrice") VALUES
    (2001, 2001, 'SOPART1', 'SO Part', 3, 'EA', 10),
    (2001, 2002, 'SOPART2', 'SO Cable', 1, 'EA', 10);

INSERT INTO "tblSalesOrderLineItemDiscount" ("lngLineNumber", "strDescription", "dblRate", "dblAmount") VALUES (2001, 'SO Promo', 10, 5);
INSERT INTO "tblSalesOrderOC" ("lngOCID", "strSalesOrderNumber", "strDescription", "dblAmount", "dblPriceConverted") VALUES (2001, 'SO2001', 'SO Freight', 12, 15);
INSERT INTO "tblSalesOrderTaxDetail" ("strSalesOrderNumber", "strTaxName", "dblTaxRate", "dblTax") VALUES ('SO2001', 'SO GST', 5, 20.9);
INSERT INTO "tblSalesOrderOCTaxDetail" ("lngOCID", "strTaxName", "dblTaxRate", "dblTax") VALUES (2001, 'SO GST', 5, 0.6);
INSERT INTO "tblUserFields" ("intSystemAreaID", "sRecordLinkID", "sFieldValue1", "sFieldValue2") VALUES (5, 'SO2001', 'SO Dock 4', 'SO Fragile');

-- Picking slip: task 2001 of request 2001 (for SO2001) needs two parts.
INSERT INTO "tblServiceRequest" ("lngServiceRequestID", "strSalesOrderNumber", "strBillTo", "strShipTo") VALUES (2001, 'SO2001', 'SOCUST1', 'SOCUST2');
INSERT INTO "tblServiceTask" ("lngServiceTaskID", "lngServiceRequestID", "strServiceTaskNumber", "strCustomerPONumber") VALUES (2001, 2001, 'SOT2001', 'SOTPO-1');
INSERT INTO "tblServiceTaskPartsNeeded" ("lngServiceTaskID", "strItemNumber", "strDescription", "dblQuantity", "strUnit", "ysnSerialized") VALUES
    (2001, 'SOITEM1', 'SO Widget', 2, 'EA', false),
    (2001, 'SOITEM2', 'SO Scanner', 3, 'EA', true);
INSERT INTO "Salesman" ("Salesman", "strEmail") VALUES ('SOREP', 'rep@so.example');

-- The SO main user screen: a table made by the application's screen designer, and its row for SO2001.
CREATE TABLE "tblSOUserMain" ("strPrimaryKey" varchar(255), "Field1" varchar(255), "Field2" varchar(255), "Field3" varchar(255), "Field4" varchar(255), "Field5" varchar(255));
INSERT INTO "tblUserTables" ("strCategory", "strDescription", "strTableName") VALUES ('SO', 'Main', 'tblSOUserMain');
INSERT INTO "tblSOUserMain" ("strPrimaryKey", "Field1", "Field3") VALUES ('SO2001', 'SO Gate B', 'SO Crane');
