-- Service standard reports (issue 11): columns and types their queries need.
ALTER TABLE "tblPriorityCodes" ALTER COLUMN "PriorityID" TYPE integer USING "PriorityID"::integer;
ALTER TABLE "tblPriorityCodes" ALTER COLUMN "StdCompletion" TYPE double precision USING "StdCompletion"::double precision;
ALTER TABLE "tblRequester" ALTER COLUMN "RequesterID" TYPE integer USING "RequesterID"::integer;
ALTER TABLE "tblOptions" ALTER COLUMN "BeginWorkWeek" TYPE smallint USING "BeginWorkWeek"::smallint;
ALTER TABLE "tblOptions" ALTER COLUMN "EndWorkWeek" TYPE smallint USING "EndWorkWeek"::smallint;
ALTER TABLE "tblOptions" ALTER COLUMN "BeginWorkDay" TYPE timestamp USING "BeginWorkDay"::timestamp;
ALTER TABLE "tblOptions" ALTER COLUMN "EndWorkDay" TYPE timestamp USING "EndWorkDay"::timestamp;
ALTER TABLE "tblProviders" ADD COLUMN IF NOT EXISTS "ProviderPhone" varchar(255), ADD COLUMN IF NOT EXISTS "ProviderLogin" varchar(255),
    ADD COLUMN IF NOT EXISTS "ProviderPassword" varchar(255), ADD COLUMN IF NOT EXISTS "Active" boolean, ADD COLUMN IF NOT EXISTS "strPagerPIN" varchar(255),
    ADD COLUMN IF NOT EXISTS "lngLengthOfPage" integer, ADD COLUMN IF NOT EXISTS "ysnWebAdmin" boolean, ADD COLUMN IF NOT EXISTS "dblMileageCost" double precision,
    ADD COLUMN IF NOT EXISTS "WarehouseID" varchar(255), ADD COLUMN IF NOT EXISTS "sPIN" varchar(255);
