-- Task tickets (TaskTicketXML, CRM_Reports.doTaskDataSet): columns and types that its queries
-- read beyond the skeleton in schema.sql.

-- Joined with integer keys (tblServiceRequest.lngRequesterID, tblTaxCategoryCode.lngTaxID) and
-- compared with integer group numbers; TaxRate is summed.
ALTER TABLE "tblRequester" ALTER COLUMN "RequesterID" TYPE integer USING "RequesterID"::integer;
ALTER TABLE "tblTaxList" ALTER COLUMN "TaxID" TYPE integer USING "TaxID"::integer;
ALTER TABLE "tblTaxList" ALTER COLUMN "TaxRate" TYPE double precision USING "TaxRate"::double precision;
ALTER TABLE "tblTaxDetail" ALTER COLUMN "TaxID" TYPE integer USING "TaxID"::integer;
ALTER TABLE "tblTaxDetail" ALTER COLUMN "GroupID" TYPE integer USING "GroupID"::integer;

-- Rate ids per technician row, read as (int) by the per-technician billing.
ALTER TABLE "tblServiceTaskTech" ADD COLUMN IF NOT EXISTS "lLabourRateID" integer;
ALTER TABLE "tblServiceTaskTech" ADD COLUMN IF NOT EXISTS "lLabourOTRateID" integer;
ALTER TABLE "tblServiceTaskTech" ADD COLUMN IF NOT EXISTS "lTravelRateID" integer;
ALTER TABLE "tblServiceTaskTech" ADD COLUMN IF NOT EXISTS "lTravelOTRateID" integer;

-- The rate tiers that CalcBilledDollars reads by name (money).
ALTER TABLE "tblLaborRate"
    ADD COLUMN IF NOT EXISTS "Min5" numeric(19,4), ADD COLUMN IF NOT EXISTS "Min10" numeric(19,4),
    ADD COLUMN IF NOT EXISTS "Min15" numeric(19,4), ADD COLUMN IF NOT EXISTS "Min30" numeric(19,4),
    ADD COLUMN IF NOT EXISTS "Min45" numeric(19,4), ADD COLUMN IF NOT EXISTS "Min60" numeric(19,4),
    ADD COLUMN IF NOT EXISTS "Next5" numeric(19,4), ADD COLUMN IF NOT EXISTS "Next10" numeric(19,4),
    ADD COLUMN IF NOT EXISTS "Next15" numeric(19,4), ADD COLUMN IF NOT EXISTS "Next20" numeric(19,4),
    ADD COLUMN IF NOT EXISTS "Next25" numeric(19,4), ADD COLUMN IF NOT EXISTS "Next30" numeric(19,4),
    ADD COLUMN IF NOT EXISTS "Next35" numeric(19,4), ADD COLUMN IF NOT EXISTS "Next40" numeric(19,4),
    ADD COLUMN IF NOT EXISTS "Next45" numeric(19,4), ADD COLUMN IF NOT EXISTS "Next50" numeric(19,4),
    ADD COLUMN IF NOT EXISTS "Next55" numeric(19,4), ADD COLUMN IF NOT EXISTS "Next60" numeric(19,4);

-- The TASK address block (AddressBlocks.getCustomerAddress reads tblPreferencesInvoiceAddress.*).
ALTER TABLE "tblPreferencesInvoiceAddress"
    ADD COLUMN IF NOT EXISTS "bConformStandard" boolean,
    ADD COLUMN IF NOT EXISTS "ysnTaskServiceSlogan" boolean, ADD COLUMN IF NOT EXISTS "ysnTaskCustomerID" boolean,
    ADD COLUMN IF NOT EXISTS "ysnTaskCustomerName" boolean, ADD COLUMN IF NOT EXISTS "ysnTaskAddress1" boolean,
    ADD COLUMN IF NOT EXISTS "ysnTaskAddress2" boolean, ADD COLUMN IF NOT EXISTS "ysnTaskCity" boolean,
    ADD COLUMN IF NOT EXISTS "ysnTaskStateShort" boolean, ADD COLUMN IF NOT EXISTS "ysnTaskState" boolean,
    ADD COLUMN IF NOT EXISTS "ysnTaskZipCode" boolean, ADD COLUMN IF NOT EXISTS "ysnTaskCountry" boolean,
    ADD COLUMN IF NOT EXISTS "ysnTaskPhone" boolean, ADD COLUMN IF NOT EXISTS "ysnTaskFax" boolean,
    ADD COLUMN IF NOT EXISTS "ysnTaskEMail" boolean;

-- Read by EmailRecipients.addSalesPeople for the ticket's e-mail index (list type 831).
CREATE TABLE IF NOT EXISTS "Salesman" ("Salesman" varchar(255), "strEmail" varchar(255));
