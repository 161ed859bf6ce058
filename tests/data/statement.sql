-- Customer statements (CS, CSI, CSB), credit memos (CRED), profitability (PROF), period-billing
-- review (PBReview) and part labels (LBL). Keys 6000-6999, text keys starting with CS.
INSERT INTO "tblReport" ("lngID", "sReportPath", "FunctionName", "lngCategoryID", "ysnXMLDataset", "lngExtended") VALUES
    (6001, 'CSStatement.repx', 'STATEMENT', 3, true, 0),
    (6002, 'CSCreditMemo.repx', 'CREDITMEMO', 3, true, 0),
    (6003, 'CSInvoice.repx', 'INVOICE', 3, false, 0),
    (6004, 'CSProfitability.repx', 'PROFITABILITY', 1, true, 0),
    (6005, 'CSPBReview.repx', 'PBREVIEW', 1, true, 0),
    (6006, 'CSPartLabel.repx', 'PARTLABEL', 2, true, 0);
-- The batch with invoices prints each open invoice on its type's default report.
INSERT INTO "tblReportType" ("sType", "lngDefaultID") VALUES
    ('Sales Invoice', 6003), ('Period Billing Invoice', 6003), ('Service Invoice', 6003);

INSERT INTO "tblStateProvince" ("Abbreviation", "SPName") VALUES ('CSN', 'CS North');
INSERT INTO "tblPaymentTerms" ("PaymentTerm", "sngNumDays") VALUES ('CS Net 30', 30);
INSERT INTO "tblPaymentTypes" ("lngPaymentTypeID", "strMethod") VALUES (6001, 'CS Cheque');
INSERT INTO "tblTaxGroups" ("GroupID", "GroupCode", "GroupDescription") VALUES (6001, 'CSTAX', 'CS tax');
INSERT INTO "tblCurrency" ("lngCurrencyID", "sSymbol", "dblExchangeRate") VALUES (6001, '$', 1);
INSERT INTO "Salesman" ("SalesmanKeyID", "Salesman", "strEmail") VALUES (6001, 'CS Sam', 'sam@cs.example');

INSERT INTO "tblCustomers" ("lngCustomerID", "CustomerID", "CompanyName", "Address1", "City", "State", "ZipCode", "EMail",
        "Phone", "strDefaultPaymentTerm", "lngPaymentTypeID", "TaxGroupID", "strSalesperson", "ysnCreditHold", "intBillingMethod") VALUES
    (6001, 'CSC1', 'CS Bill Co', '1 Bill St', 'Billton', 'CSN', 'CS1 1AA', 'bill@cs.example', '555-0101', 'CS Net 30', 6001, 6001, 'CS Sam', false, 1),
    (6002, 'CSC2', 'CS Ship Co', '2 Ship St', 'Shipton', 'CSN', 'CS2 2BB', 'ship@cs.example', '555-0102', 'CS Net 30', 6001, 6001, 'CS Sam', false, 2),
    (6003, 'CSC3', 'CS Late Co', '3 Late St', 'Lateton', 'CSN', 'CS3 3CC', NULL, NULL, 'CS Net 30', 6001, 6001, NULL, true, 1);
INSERT INTO "tblRequester" ("RequesterID", "CustomerID", "FirstName", "LastName", "Phone", "strRequesterEmail", "ysnActive") VALUES
    (6001, 'CSC1', 'Ann', 'Lee', '555-0111', 'ann@cs.example', true);

INSERT INTO "tblMCMN" ("lngMCMNID", "strModelClass", "strModelNumber") VALUES (6001, 'CSCLASS', 'CS-100'), (6002, 'CSCLASS', 'CS-200');
INSERT INTO "tblServiceEquipment" ("lngSEID", "lngMCMNID", "strSerialNumber", "strUnitID", "strDescription", "strLocation") VALUES
    (6001, 6001, 'CSSN1', 'CSU1', 'CS copier', 'Front office');

-- Open invoices of CSC1: CSINV1 (type I, 5 days old, due in 25 days) and CSINV2 (type PB, 75
-- days old, 45 days past due); CSINV3 is paid in full and CSINV4 is void: neither is listed.
-- CSC3 owes CSINV5, CSINV6 and CSINV7, 20, 80 and 200 days past due.
INSERT INTO "tblInvoice" ("lngID", "strInvoiceNumber", "strType", "strBillTo", "strShipTo", "dtmDate", "strPaymentTerms", "strStatus",
        "ysnPaidInFull", "dblSubTotal", "dblOC", "dblTax", "dblExpense", "dblDiscount", "lngCurrencyID", "lngRequesterID", "lngSEID", "sDeptReference") VALUES
    (6001, 'CSINV1', 'I', 'CSC1', 'CSC2', CURRENT_DATE - 5, 'CS Net 30', NULL, false, 100, 5, 8, 2, 10, 6001, 6001, 6001, 'CS Dept A'),
    (6002, 'CSINV2', 'PB', 'CSC1', 'CSC1', CURRENT_DATE - 75, 'CS Net 30', 'Open', false, 200, 0, 0, 0, 0, 6001, NULL, NULL, 'CS Dept B'),
    (6003, 'CSINV3', 'I', 'CSC1', 'CSC1', CURRENT_DATE - 20, 'CS Net 30', NULL, true, 50, 0, 0, 0, 0, 6001, NULL, NULL, NULL),
    (6004, 'CSINV4', 'I', 'CSC1', 'CSC1', CURRENT_DATE - 20, 'CS Net 30', 'VOID', false, 70, 0, 0, 0, 0, 6001, NULL, NULL, NULL),
    (6005, 'CSINV5', 'SB', 'CSC3', 'CSC3', CURRENT_DATE - 50, 'CS Net 30', NULL, false, 40, 0, 0, 0, 0, 6001, NULL, NULL, NULL),
    (6006, 'CSINV6', 'I', 'CSC3', 'CSC3', CURRENT_DATE - 110, 'CS Net 30', NULL, false, 60, 0, 0, 0, 0, 6001, NULL, NULL, NULL),
    (6007, 'CSINV7', 'PB', 'CSC3', 'CSC3', CURRENT_DATE - 230, 'CS Net 30', NULL, false, 80, 0, 0, 0, 0, 6001, NULL, NULL, NULL);
INSERT INTO "tblInvoicePayments" ("strInvoiceNumber", "dtmPaymentDate", "dblAmount", "lngPaymentTypeID", "strReference") VALUES
    ('CSINV1', CURRENT_DATE - 2, 20, 6001, 'CHQ 17');

-- Credit memos: CSCM1 credits CSINV1 with 10 (8 + 2 lines, tax 0.5, discount 0.5); CSCM2 on
-- CSINV2 is void and does not count toward the statement.
INSERT INTO "tblRefundTerms" ("lngRefundTermID", "sName") VALUES (6001, 'CS Store credit');
INSERT INTO "tblWarehouses" ("lngWarehouseID", "WarehouseID", "WarehouseName", "Address1", "City", "State", "Zip/Postal Code", "Phone") VALUES
    (6001, 'CSW1', 'CS Main Warehouse', '9 Depot Rd', 'Storeton', 'CSN', 'CS9 9ZZ', '555-0199');
INSERT INTO "tblCreditMemo" ("lngID", "strCreditNumber", "strType", "lBillToID", "lShipToID", "dtmDate", "strCustomerPO", "lngRefundTermID",
        "lngWarehouseID", "lngSalesmanKeyID", "lngCurrencyID", "lngRequesterID", "dblExchangeRate", "dblSubTotal", "dblTax", "dblDiscount",
        "strInvoiceNumber", "strStatus", "ysnApproved") VALUES
    (6001, 'CSCM1', 'CRED', 6001, 6002, CURRENT_DATE - 3, 'CS PO 1', 6001, 6001, 6001, 6001, 6001, 1.25, 10, 0.5, 0.5, 'CSINV1', NULL, true),
    (6002, 'CSCM2', 'CRED', 6001, 6001, CURRENT_DATE - 3, NULL, NULL, NULL, NULL, 6001, NULL, 1, 50, 0, 0, 'CSINV2', 'VOID', false);
INSERT INTO "tblCreditMemoLineItem" ("lngLineNumber", "strCreditNumber", "strItemNumber", "strDescription", "dblQtyReturned", "dblQtyInvoice",
        "dblPrice", "dblPriceConverted", "dblTax", "dblDiscount", "ysnOC") VALUES
    (6001, 'CSCM1', 'CSPART1', 'CS toner', 2, 3, 4, 5, 0.4, 0.5, false),
    (6002, 'CSCM1', 'CSPART2', 'CS drum', 1, 1, 2, 2.5, 0.1, 0, false),
    (6003, 'CSCM1', NULL, 'CS restocking', NULL, NULL, 1.5, 1.875, 0, 0, true),
    (6004, 'CSCM1', NULL, 'CS freight', NULL, NULL, 2.5, 3.125, 0, 0, true);
INSERT INTO "tblCreditMemoLineItemDiscount" ("lngLineNumber", "strDescription", "dblRate", "dblAmount") VALUES
    (6001, 'CS promo', 6.25, 0.5);
INSERT INTO "tblCreditMemoLineItemTaxDetail" ("lngLineNumber", "strTaxName", "dblTaxRate", "dblTax") VALUES
    (6001, 'CS GST', 5, 0.4), (6002, 'CS GST', 5, 0.1);

-- Part labels: two items, one for the warehouse and one drop-shipped to the customer of CSPO1.
INSERT INTO "tblInventory" ("lngInventoryID", "ItemNumber", "Description", "lngMCMNID") VALUES
    (6001, 'CSPART1', 'CS toner', 6001), (6002, 'CSPART2', 'CS drum', 6002);
INSERT INTO "tblPO" ("strPONumber", "strCustomerID", "strSupplierID") VALUES ('CSPO1', 'CSC1', NULL);

-- Address blocks: the customer's and the warehouse's name lines.
UPDATE "tblPreferencesInvoiceAddress" SET "ysnCustomerName" = true, "ysnPOWarehouseName" = true;
