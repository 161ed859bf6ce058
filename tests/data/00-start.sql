-- Sample rows that the program's start reads; the fixture points the report folder and the log
-- folder at this machine.
INSERT INTO "tblReportCategory" ("Category", "CategoryName") VALUES
    (1, 'Service'), (2, 'Inventory'), (3, 'Sales Orders and Inv'), (4, 'Customers'),
    (5, 'Suppliers'), (6, 'Purchase Orders'), (7, 'Miscellaneous');

INSERT INTO "tblReport" ("lngID", "sReportPath", "FunctionName", "lngCategoryID", "ysnXMLDataset", "lngExtended") VALUES
    (1, 'Blank.repx', 'BLANK', 7, true, 0);

INSERT INTO "tblPreferencesDefaultReports" ("sCRMReportPath_UNC", "LogoFilePath", "ysnShowCompanyName") VALUES
    ('', '', true);

INSERT INTO "tblOptions" ("strLogFilePath", "ServiceSlogan") VALUES
    ('', 'Service you can count on');

INSERT INTO "tblReport" ("lngID", "sReportPath", "FunctionName", "lngCategoryID", "ysnXMLDataset", "lngExtended") VALUES
    (2, 'Missing.repx', 'BLANK', 7, true, 0),
    (3, 'Audit.repx', 'AUDIT', 7, true, 0);

-- One-row settings tables: each job's data file sets the columns it needs with UPDATE.
INSERT INTO "tblPreferences" DEFAULT VALUES;
INSERT INTO "tblPreferencesEmail" DEFAULT VALUES;
INSERT INTO "tblPreferencesInvoiceAddress" DEFAULT VALUES;
INSERT INTO "tblPreferencesPaging" DEFAULT VALUES;
