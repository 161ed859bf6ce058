-- Sales orders (issue 5): what SOXML, PickingSlipXML and CRM_Reports need beyond schema.sql.
-- CRMCustomFields reads the ten custom values of an order's tblUserFields row by name.
ALTER TABLE "tblUserFields" ADD COLUMN IF NOT EXISTS "sFieldValue1" varchar(255), ADD COLUMN IF NOT EXISTS "sFieldValue2" varchar(255),
    ADD COLUMN IF NOT EXISTS "sFieldValue3" varchar(255), ADD COLUMN IF NOT EXISTS "sFieldValue4" varchar(255),
    ADD COLUMN IF NOT EXISTS "sFieldValue5" varchar(255), ADD COLUMN IF NOT EXISTS "sFieldValue6" varchar(255),
    ADD COLUMN IF NOT EXISTS "sFieldValue7" varchar(255), ADD COLUMN IF NOT EXISTS "sFieldValue8" varchar(255),
    ADD COLUMN IF NOT EXISTS "sFieldValue9" varchar(255), ADD COLUMN IF NOT EXISTS "sFieldValue10" varchar(255);
