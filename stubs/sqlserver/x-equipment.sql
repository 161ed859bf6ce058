-- Equipment, weight kit, profitability, contract and meter usage reports.
-- tblServiceEquipment.lngRequesterID = tblRequester.RequesterID joins two int columns.
ALTER TABLE "tblRequester" ALTER COLUMN "RequesterID" TYPE integer USING "RequesterID"::integer;

-- DATENAME(month, date): the English month name (the stand-in passes the unit as a string).
CREATE FUNCTION datename(text, timestamp) RETURNS text AS $$
    SELECT CASE lower($1)
        WHEN 'month' THEN trim(to_char($2, 'FMMonth'))
        WHEN 'weekday' THEN trim(to_char($2, 'FMDay'))
        ELSE CAST(date_part($1, $2) AS integer)::text
    END
$$ LANGUAGE sql IMMUTABLE;

-- tblWeightKits.lWeightKitUOM holds tblWeightKitUOM.lngID (l = long).
ALTER TABLE "tblWeightKits" ALTER COLUMN "lWeightKitUOM" TYPE integer USING "lWeightKitUOM"::integer;

-- tblServiceTask.lngPriorityID = tblPriorityCodes.PriorityID joins two int columns.
ALTER TABLE "tblPriorityCodes" ALTER COLUMN "PriorityID" TYPE integer USING "PriorityID"::integer;

-- Unqualified columns of db.tblProvider_FieldList.
ALTER TABLE "tblProviders" ADD COLUMN IF NOT EXISTS "ProviderPhone" varchar(255), ADD COLUMN IF NOT EXISTS "ProviderLogin" varchar(255),
    ADD COLUMN IF NOT EXISTS "ProviderPassword" varchar(255), ADD COLUMN IF NOT EXISTS "Active" boolean,
    ADD COLUMN IF NOT EXISTS "strPagerPIN" varchar(255), ADD COLUMN IF NOT EXISTS "lngLengthOfPage" integer,
    ADD COLUMN IF NOT EXISTS "ysnWebAdmin" boolean, ADD COLUMN IF NOT EXISTS "dblMileageCost" double precision,
    ADD COLUMN IF NOT EXISTS "WarehouseID" varchar(255), ADD COLUMN IF NOT EXISTS "sPIN" varchar(255);
