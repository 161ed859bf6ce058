-- Invoices (issue 4): a sales invoice, a service billing, a period billing, the consolidations of
-- both, their customers and the e-mail recipients.
INSERT INTO "tblReport" ("lngID", "sReportPath", "FunctionName", "lngCategoryID", "ysnXMLDataset", "lngExtended") VALUES
    (1000, 'InvInvoice.repx', 'INVOICE', 3, true, 0),
    (1001, 'InvConsolidated.repx', 'INVCON', 3, true, 0),
    (1002, 'InvEmail.repx', 'INVEMAIL', 3, false, 0),
    (1003, 'InvYoung.repx', 'INVPB_YOUNG', 3, true, 0);

UPDATE "tblPreferencesInvoiceAddress" SET "ysnCustomerName" = true, "ysnAddress1" = true, "ysnBillingDept" = true;
UPDATE "tblOptions" SET "ysnPrintPaymentInfo" = false, "ysnHideLaborTravel" = false, "ysnHideLaborTravelZero" = true,
    "ysnHidePartsText" = true, "ysnHideCostPerCopy" = false;
UPDATE "tblPreferences" SET "intIFF" = 2, "memBankingInfo" = 'INV Bank 12-34';

INSERT INTO "tblCustomers" ("CustomerID", "CompanyName", "Address1", "State", "EMail", "strSalesperson", "strDefaultPaymentTerm", "lngPaymentTypeID", "TaxGroupID") VALUES
    ('INVC1', 'INV Acme Ltd', '1 Main St', 'IV', 'billing@acme.test', 'INVPAT', 'INV Net 30', 1000, 1000),
    ('INVC2', 'INV Beta Site', '2 Side Rd', 'IV', NULL, 'INVSAM', 'INV Net 30', 1000, 1000);
INSERT INTO "Salesman" ("Salesman", "strEmail") VALUES ('INVSAM', 'sam@inv.test'), ('INVPAT', 'pat@inv.test');
INSERT INTO "tblSecurityUserSettings" ("sUserName", "sUserEmail") VALUES ('INVANN', 'ann@inv.test'), ('INVBOB', NULL);
INSERT INTO "tblPaymentTerms" ("PaymentTerm", "sngNumDays") VALUES ('INV Net 30', '30');
INSERT INTO "tblPaymentTypes" ("lngPaymentTypeID", "strMethod") VALUES (1000, 'INV Cheque');
INSERT INTO "tblTaxGroups" ("GroupID", "GroupCode") VALUES (1000, 'INVGST');
INSERT INTO "tblStateProvince" ("Abbreviation", "SPName") VALUES ('IV', 'INV Province');
INSERT INTO "tblCurrency" ("lngCurrencyID", "sSymbol", "dblExchangeRate") VALUES (1000, '$', 1);
INSERT INTO "tblTransactionTypes" ("lngTransactionTypeID", "sType", "strDescription") VALUES (1000, 'INVR', 'INV Retail');
INSERT INTO "tblRequester" ("RequesterID", "CustomerID", "FirstName", "LastName", "Phone") VALUES (1000, 'INVC1', 'Ina', 'Vale', '555-0100');
INSERT INTO "tblMCMN" ("lngMCMNID", "strModelClass", "strModelNumber") VALUES (1000, 'INVMC', 'X200');
INSERT INTO "tblServiceEquipment" ("lngSEID", "lngMCMNID", "strSerialNumber", "strUnitID", "strDescription", "strCustomerID", "ysnChild") VALUES
    (1000, 1000, 'INV-SN1', 'U1', 'INV Copier', 'INVC1', false),
    (1001, 1000, 'INV-SN2', 'U2', 'INV Printer', 'INVC1', true);
INSERT INTO "tblServiceEquipmentMeter" ("lngSEMID", "lngSEID", "strMeterName") VALUES (1000, 1000, 'B/W'), (1001, 1001, 'B/W');

-- Invoices: INV-1001 sales (I), INV-1002 service billing (SB), INV-1003 period billing (PB),
-- INV-1004 service billing and INV-1005 period billing for the consolidations, INV-1006 service
-- billing of consolidation 11000.
INSERT INTO "tblInvoice" ("strInvoiceNumber", "strType", "strBillTo", "strShipTo", "dtmDate", "strPaymentTerms", "strSalesman", "memComments",
        "lngSEID", "lngSECID", "dblSubTotal", "dblOC", "dblTax", "dblDiscount", "dblExpense", "intProjectInvoiceType", "dblExchangeRate",
        "lngCurrencyID", "lngRequesterID", "lngTransactionTypeID", "sDeptReference", "lngConsolidateID") VALUES
    ('INV-1001', 'I', 'INVC1', 'INVC2', '2026-03-02', 'INV Net 30', 'INVSAM', 'Thank you', 1000, NULL, 250, 10, 13, 0, 0, 0, 1, 1000, 1000, 1000, 'INV Accounts', NULL),
    ('INV-1002', 'SB', 'INVC1', 'INVC2', '2026-03-05', 'INV Net 30', 'INVSAM', NULL, 1000, NULL, 200, 0, 10, 5, 15, 0, 1, 1000, NULL, NULL, NULL, 1000),
    ('INV-1003', 'PB', 'INVC1', 'INVC1', '2026-04-01', 'INV Net 30', NULL, NULL, NULL, 1000, 95, 4, 5, 0, 0, 0, 1, 1000, NULL, NULL, NULL, 1001),
    ('INV-1004', 'SB', 'INVC1', 'INVC2', '2026-03-06', 'INV Net 30', 'INVSAM', NULL, NULL, NULL, 60, 0, 3, 0, 0, 0, 1, 1000, NULL, NULL, NULL, 1000),
    ('INV-1005', 'PB', 'INVC1', 'INVC1', '2026-05-01', 'INV Net 30', NULL, NULL, NULL, 1000, 70, 0, 3.5, 0, 0, 0, 1, 1000, NULL, NULL, NULL, 1001),
    ('INV-1006', 'SB', 'INVC1', 'INVC2', '2026-06-02', 'INV Net 30', 'INVSAM', NULL, NULL, NULL, 40, 0, 2, 0, 0, 0, 1, 1000, NULL, NULL, NULL, 11000);

INSERT INTO "tblInvoiceLineItem" ("lngLineNumber", "strInvoiceNumber", "strItemNumber", "dblTotalQuantityOrdered", "dblQuantityOrdered", "strDescription",
        "dblPrice", "dblTax", "dblDiscount", "ysnSerialized", "ysnShowAmount", "iLineType", "lngSEID", "lngSEMID") VALUES
    (1001, 'INV-1001', 'INV-TONER', 2, 2, 'Toner cartridge', 100, 5, 0, false, true, 0, NULL, NULL),
    (1002, 'INV-1001', 'INV-DRUM', 1, 1, 'Drum unit', 150, 7.5, 0, false, true, 0, NULL, NULL),
    (1011, 'INV-1002', '', 2, 2, 'Total Labor : 2 hrs', 120, 6, 0, false, true, 1, NULL, NULL),
    (1012, 'INV-1002', 'INV-FUSER', 1, 1, E'Parts Used at this Service Call\r\nFuser', 80, 4, 5, false, true, 0, NULL, NULL),
    (1013, 'INV-1002', '', 0, 0, 'Total Travel : 0 hrs', 0, 0, 0, false, true, 2, NULL, NULL),
    (1021, 'INV-1003', '', 0, 0, 'Period Billing For April', 50, 2.5, 0, false, true, 0, 1000, NULL),
    (1022, 'INV-1003', '', 0, 0, '    Meter Billing For March', 45, 2.5, 0, false, true, 0, 1000, 1000),
    (1031, 'INV-1004', 'INV-BELT', 3, 3, 'Belt', 20, 3, 0, false, true, 0, NULL, NULL),
    (1032, 'INV-1004', '', 1, 1, 'Total Labor : 1 hrs', 0, 0, 0, false, true, 1, NULL, NULL),
    (1041, 'INV-1005', '', 0, 0, 'Period Billing For May', 50, 2.5, 0, false, true, 0, 1000, NULL),
    (1042, 'INV-1005', '', 0, 0, '    Meter Billing For April', 20, 1, 0, false, true, 0, 1000, 1000);
INSERT INTO "tblInvoiceLineItemDetail" ("lngLineNumber", "dblQuantity", "dblPrice", "dblPriceConverted", "strSerialNumber", "strWarehouseID") VALUES
    (1001, 2, 100, 100, NULL, 'INVW'), (1002, 1, 150, 150, NULL, 'INVW'),
    (1011, 2, 120, 120, NULL, NULL), (1012, 1, 80, 80, NULL, 'INVW'), (1013, 0, 0, 0, NULL, NULL),
    (1031, 3, 20, 20, NULL, 'INVW'), (1032, 1, 0, 0, NULL, NULL);
INSERT INTO "tblInvoiceLineItemTaxDetail" ("lngLineNumber", "lngTaxID", "strTaxName", "dblTaxRate", "dblTax") VALUES
    (1001, 1000, 'GST', 5, 5), (1002, 1000, 'GST', 5, 7.5), (1011, 1000, 'GST', 5, 6), (1012, 1000, 'GST', 5, 4),
    (1021, 1000, 'GST', 5, 2.5), (1022, 1000, 'GST', 5, 2.5), (1031, 1000, 'GST', 5, 3);
INSERT INTO "tblInvoiceTaxDetail" ("strInvoiceNumber", "strTaxName", "dblTaxRate", "dblTax") VALUES
    ('INV-1001', 'GST', 5, 13), ('INV-1002', 'GST', 5, 10), ('INV-1003', 'GST', 5, 5), ('INV-1004', 'GST', 5, 3), ('INV-1005', 'GST', 5, 3.5);
INSERT INTO "tblInvoiceLineItemDiscount" ("lngLineNumber", "strDescription", "dblRate", "dblAmount") VALUES (1012, 'INV Loyalty', 5, 5);
INSERT INTO "tblInvoiceOC" ("lngOCID", "strInvoiceNumber", "strDescription", "dblAmount", "dblPriceConverted") VALUES
    (1001, 'INV-1001', 'Freight', 10, 10), (1002, 'INV-1003', 'Fuel', 4, 4);
INSERT INTO "tblInvoiceOCTaxDetail" ("lngOCID", "lngTaxID", "strTaxName", "dblTaxRate", "dblTax") VALUES (1001, 1000, 'GST', 5, 0.5);
INSERT INTO "tblInvoicePayments" ("strInvoiceNumber", "dtmPaymentDate", "dblAmount", "lngPaymentTypeID", "strReference") VALUES
    ('INV-1001', '2026-03-10', 100, 1000, 'CHQ-55'), ('INV-1001', '2026-03-20', 40, 1000, 'CHQ-56');
INSERT INTO "tblTaxList" ("TaxID", "TaxCode") VALUES (1000, 'GST');

-- Service billing INV-1002: an expense, its task and technicians.
INSERT INTO "tblExpenseTypes" ("lngExpenseTypeID", "strName") VALUES (1000, 'INV Parking');
INSERT INTO "tblInvoiceExpenses" ("lngExpID", "strInvoiceNumber", "lngExpenseTypeID", "strDescription", "dblCost", "dblPrice", "dblPriceConverted", "dblTax", "dQuantity", "dRetailPrice", "ysnContract") VALUES
    (1000, 'INV-1002', 1000, 'Downtown lot', 12, 15, 15, 0, 1, 15, false);
INSERT INTO "tblInvoiceExpTaxDetail" ("lngExpID", "strTaxName", "dblTaxRate", "dblTax") VALUES (1000, 'GST', 0, 0);
INSERT INTO "tblServiceTaskType" ("lngServiceTaskTypeID", "strDescription") VALUES (1000, 'INV Repair');
INSERT INTO "tblServiceRequest" ("lngServiceRequestID", "strServiceRequestID", "lngRequesterID", "dtmServiceRequestStartDate", "strBillTo", "strShipTo") VALUES (1000, 'INV-R1', 1000, '2026-03-03', 'INVC1', 'INVC2');
INSERT INTO "tblServiceTask" ("lngServiceTaskID", "strServiceTaskNumber", "lngServiceRequestID", "lngServiceTaskTypeID", "lngSEID", "strInvoiceNumber",
        "memDescription", "memWorkPerformed", "ysnPMPerformed", "dtmServiceTaskEndDate", "intLabourIncludedFlag") VALUES
    (1000, 'INV-T1', 1000, 1000, 1000, 'INV-1002', 'Paper jam', 'Replaced fuser', true, '2026-03-04', 0),
    (1001, 'INV-T2', 1000, 1000, 1000, 'INV-1002', 'Toner', 'Cleaned', false, '2026-03-05', 0);
INSERT INTO "tblProviders" ("ProviderID", "ProviderName") VALUES ('INVP1', 'Ivy Tech'), ('INVP2', 'Ned Tech');
INSERT INTO "tblServiceTaskTech" ("lngServiceTaskTechID", "lngServiceTaskID", "strProviderID") VALUES (1000, 1000, 'INVP1'), (1001, 1000, 'INVP2'), (1002, 1001, 'INVP2');

-- Period billing INV-1003 and INV-1005 on contract 1000: two meters and a period charge.
INSERT INTO "tblContract" ("strContractID", "strDescription", "ysnIgnorePBs") VALUES ('INVK', 'INV Gold', false);
INSERT INTO "tblServiceEquipmentContract" ("lngSECID", "lngSEID", "strContractID", "memServiceContractText", "strContractTerm", "strBillingIntervalMeter") VALUES
    (1000, 1000, 'INVK', 'Gold terms', '12 months', 'Monthly');
INSERT INTO "tblServiceEquipmentContractBilling" ("lngSECID", "strInvoiceNumber", "dtmDateofBill", "dtmBillingStart", "dtmBillingEnd", "dblAmount") VALUES
    (1000, 'INV-1003', '2026-04-01', '2026-04-01', '2026-04-30', 50), (1000, 'INV-1005', '2026-05-01', '2026-05-01', '2026-05-31', 50);
INSERT INTO "tblServiceEquipmentContractMeterConsolidated" ("lngSECMConID", "strMeterName") VALUES (1000, 'INV Mono');
INSERT INTO "tblServiceEquipmentContractMeter" ("lngSECMID", "lngSECID", "lngSEMID", "lngSECMConID") VALUES (1000, 1000, 1000, 1000), (1001, 1000, 1001, 1000);
INSERT INTO "tblInvoicePeriodBillingDetails" ("lngID", "strInvoiceNumber", "lngSECID", "lngSEID", "lngSEMID", "ysnPeriodCharge", "ysnConsolidateDetail",
        "dblPeriodCharge", "dblMeterCharge", "dblPartsTaxable", "dblLabourTaxable", "dblTravelTaxable", "dblNonTaxable", "dblTax",
        "lngLastBilledReading", "lngCurrentReading", "lngClicksToBill", "lngClicksIncluded", "intClicksIncludedType", "lngUnusedClicks", "dblCostPerClick",
        "sConMeterName", "strLevelName", "sSECustomerID") VALUES
    (1000, 'INV-1003', 1000, 1000, 1000, false, true, 0, 30.004, 30, 0, 0, 0, 1.5, 1000, 1600, 600, 0, 0, 0, 0.05, 'INV Mono', 'Included', 'INVC1'),
    (1001, 'INV-1003', 1000, 1001, 1001, false, true, 0, 15, 15, 0, 0, 0, 0.75, 200, 500, 300, 500, 2, 0, 0.05, 'INV Mono', 'Included', 'INVC1'),
    (1002, 'INV-1003', 1000, 1000, NULL, true, false, 50, 0, 50, 0, 0, 0, 2.5, 0, 0, 0, 0, 0, 0, 0, NULL, NULL, 'INVC1'),
    (1003, 'INV-1005', 1000, 1000, 1000, false, true, 0, 20, 20, 0, 0, 0, 1, 1600, 2000, 400, 0, 0, 0, 0.05, 'INV Mono', 'Included', 'INVC1'),
    (1004, 'INV-1005', 1000, 1000, NULL, true, false, 50, 0, 50, 0, 0, 0, 2.5, 0, 0, 0, 0, 0, 0, 0, NULL, NULL, 'INVC1');

-- Consolidations: 1000 gathers the service billings, 1001 the period billings.
INSERT INTO "tblInvoiceConsolidated" ("lngConsolidateID", "strConsolidateNumber", "dtmDate", "sCustomerPO", "memConsolidatedText") VALUES
    (1000, 'INV-C1000', '2026-03-31', 'INV-PO9', 'March service'),
    (1001, 'INV-C1001', '2026-05-31', 'INV-PO8', 'Spring periods'),
    (11000, 'INV-C11000', '2026-06-30', 'INV-PO7', 'June service');
INSERT INTO "tblInvoiceConsolidatedDetail" ("lngConsolidateID", "strInvoiceNumber") VALUES
    (1000, 'INV-1002'), (1000, 'INV-1004'), (1001, 'INV-1003'), (1001, 'INV-1005'), (11000, 'INV-1006');
