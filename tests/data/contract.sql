-- Service contracts: contract 3001 (main copier, an accessory at a second site, two meters),
-- contract 3002 (for the batch), and periodic billing invoices for the contract analyzer.
INSERT INTO "tblReport" ("lngID", "sReportPath", "FunctionName", "lngCategoryID", "ysnXMLDataset", "lngExtended") VALUES
    (3000, 'Contract.repx', 'SEC', 1, true, 0),
    (3001, 'ContractMail.repx', 'SEC', 1, false, 0);

INSERT INTO "tblCustomers" ("CustomerID", "CompanyName", "Address1", "City", "TaxGroupID", "strRegionID", "EMail") VALUES
    ('SEC-C1', 'SEC Head Office', '1 Main St', 'Springfield', 3001, 'SEC-N', NULL),
    ('SEC-C2', 'SEC Branch', '2 Side St', 'Shelbyville', 3002, 'SEC-N', NULL),
    ('SEC-B1', 'SEC Billing', '3 Bank St', 'Capital City', 3002, 'SEC-N', 'sec-billing@example.com');
INSERT INTO "tblRegion" ("strRegionID", "strRegionName") VALUES ('SEC-N', 'SEC North');

-- Tax: group 3001 = 5% + 7%, group 3002 = 5%, both taxes in category 3001.
INSERT INTO "tblTaxList" ("TaxID", "TaxCode", "TaxRate") VALUES (3001, 'SECA', 0.05), (3002, 'SECB', 0.07);
INSERT INTO "tblTaxDetail" ("GroupID", "TaxID") VALUES (3001, 3001), (3001, 3002), (3002, 3001);
INSERT INTO "tblTaxCategoryCode" ("lngTaxCategoryID", "lngTaxID") VALUES (3001, 3001), (3001, 3002);

INSERT INTO "tblContract" ("strContractID", "strDescription", "lngTaxCategoryID") VALUES ('SEC-GOLD', 'SEC Gold', 3001);
INSERT INTO "tblCategory" ("CategoryID", "Name", "SortOrder") VALUES (3001, 'Parts', 1), (3002, 'Labour', 2);
INSERT INTO "tblContractCategory" ("CategoryID", "ContractID") VALUES (3002, 'SEC-GOLD'), (3001, 'SEC-GOLD');

INSERT INTO "tblServiceEquipmentContract" ("lngSECID", "lngSEID", "strCustomerID", "strContractID", "strDescription",
    "dtmStartDate", "dtmEndDate", "strBillingIntervalPeriod", "strBillingIntervalMeter", "ysnMetered", "ysnCancelled",
    "intLabourIncludedFlag", "dblLabourHoursIncluded", "intLabourSurchargeFlag", "dblLabourSurcharge",
    "intTravelIncludedFlag", "dblTravelHoursIncluded", "intTravelSurchargeFlag", "dblTravelSurcharge", "dblZoneCharge",
    "dblBaseCharge", "dblContractValue", "dblOneTimeCharge", "strBillToID_PB") VALUES
    (3001, 3001, 'SEC-C1', 'SEC-GOLD', 'SEC copier care', '2026-01-01', '2026-12-31', 'Monthly', 'Quarterly', true, false,
     2, 10, 1, 15, 3, 4, 0, 5, 0, 100, 1200, 50, 'SEC-B1'),
    (3002, 3003, 'SEC-C2', 'SEC-GOLD', 'SEC printer care', '2026-01-01', '2026-12-31', 'Monthly', 'Monthly', false, false,
     0, 0, 0, 0, 1, 0, 2, 0, 8, 40, 480, 0, 'SEC-C2');
INSERT INTO "tblServiceEquipmentContractOC" ("lngSECID", "dblAmount", "strDescription") VALUES
    (3001, 20, 'SEC toner delivery'), (3001, 10, 'SEC network support');
INSERT INTO "tblServiceEquipmentContractAccessory" ("lngSECID", "lngSEID", "dblAccessoryValue", "dblOneTimeCharge") VALUES
    (3001, 3002, 25, 40);
INSERT INTO "tblServiceEquipmentContractPM" ("lngSECID", "lngSEID") VALUES (3001, 3001);
INSERT INTO "tblServiceEquipmentContractBilling" ("lngSECID", "strInvoiceNumber", "dblAmount") VALUES
    (3001, 'SEC-PB1', 100), (3001, 'SEC-PB2', 100);

INSERT INTO "tblMCMN" ("lngMCMNID", "strModelClass", "strModelNumber", "strManufacturer") VALUES
    (3001, 'Copier', 'SEC-MX200', 'SEC Works'), (3002, 'Finisher', 'SEC-F10', 'SEC Works');
INSERT INTO "tblServiceEquipment" ("lngSEID", "strSerialNumber", "strCustomerID", "lngMCMNID", "intPMFrequencyFlag", "lngPMDays", "lngPMClicks") VALUES
    (3001, 'SEC-SN1', 'SEC-C1', 3001, 2, 90, 0),
    (3002, 'SEC-SN2', 'SEC-C2', 3002, 3, 0, 5000),
    (3003, 'SEC-SN3', 'SEC-C2', 3001, 0, 0, 0);

-- Meters of contract 3001: Black with included clicks and a band, Colour with a band only.
INSERT INTO "tblServiceEquipmentMeter" ("lngSEMID", "lngSEID", "strMeterName", "strMeterLocation") VALUES
    (3001, 3001, 'Black', 'Front'), (3002, 3001, 'Colour', 'Front');
INSERT INTO "tblServiceEquipmentContractMeter" ("lngSECMID", "lngSECID", "lngSEMID", "lngStartMeterReading", "ysnConsolidated", "dblOverage") VALUES
    (3001, 3001, 3001, 1000, false, 0.02), (3002, 3001, 3002, 500, false, 0.1);
INSERT INTO "tblServiceEquipmentContractMeterIncluded" ("lngSECMID", "lngClicksIncludedTerm", "lngClicksIncludedInterval") VALUES
    (3001, 12000, 1000);
INSERT INTO "tblServiceEquipmentContractMeterCharge" ("lngSECMChargeID", "lngSECMID", "strLevelName", "lngLevelStart", "lngLevelEnd", "dblCostPerClick") VALUES
    (3001, 3001, 'Band 1', 1001, 5000, 0.01), (3002, 3002, 'Band 2', 0, 2000, 0.08);

-- Periodic billing invoices: two after 2026-01-01, one void and one earlier.
INSERT INTO "tblInvoice" ("strInvoiceNumber", "strType", "lngSECID", "dtmDate", "strStatus") VALUES
    ('SEC-PB1', 'PB', 3001, '2026-02-01', NULL), ('SEC-PB2', 'PB', 3001, '2026-03-01', 'OPEN'),
    ('SEC-PB3', 'PB', 3001, '2026-03-15', 'VOID'), ('SEC-PB0', 'PB', 3001, '2025-12-01', NULL);
INSERT INTO "tblServiceEquipmentContractMeterBilling" ("lngSECID", "strInvoiceNumber", "dblAmount") VALUES
    (3001, 'SEC-PB1', 12.5), (3001, 'SEC-PB2', 20);
INSERT INTO "tblServiceEquipmentContractMeterLBMR" ("lngSECMID", "strInvoiceNumber", "dtmReadingDate", "lngMeterReading") VALUES
    (3001, 'SEC-PB0', '2025-11-30', 1200), (3001, 'SEC-PB1', '2026-01-31', 1800),
    (3001, 'SEC-PB2', '2026-02-28', 2600), (3002, 'SEC-PB1', '2026-01-31', 700);

UPDATE "tblPreferences" SET "intPeriodBillingTaxGroup" = 1;
UPDATE "tblOptions" SET "memSECHeader" = 'SEC terms apply';
UPDATE "tblPreferencesInvoiceAddress" SET "ysnCustomerName" = true, "ysnAddress1" = true;
