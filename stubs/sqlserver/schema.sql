-- Stand-in for the application's SQL Server database: the tables and columns that the code
-- reads, spelled as the code spells them, with types that give the same .NET types as SQL Server
-- (bit -> boolean, int -> integer, smallint -> smallint, float -> double precision,
-- money/decimal -> numeric, datetime -> timestamp, text kinds -> varchar/text).
CREATE SCHEMA IF NOT EXISTS dbo;

-- The database's own function: a date plus a time of day kept as a fraction of a day.
CREATE FUNCTION dbo."GetDateTime"(dtmDate timestamp, dblTime double precision) RETURNS timestamp
    AS 'SELECT date_trunc(''minute'', CAST($1 AS date) + COALESCE($2, 0) * interval ''1 day'' + interval ''30 seconds'')'
    LANGUAGE sql IMMUTABLE;

CREATE TABLE "tblReportCategory" (
    "Category" integer PRIMARY KEY,
    "CategoryName" varchar(50)
);

CREATE TABLE "tblReport" (
    "lngID" integer PRIMARY KEY,
    "sReportPath" varchar(255),
    "FunctionName" varchar(100),
    "lngCategoryID" integer,
    "ysnXMLDataset" boolean NOT NULL DEFAULT false,
    "lngExtended" integer DEFAULT 0,
    "lngDateIdentifier" integer DEFAULT 0,
    "RangeType" varchar(50),
    "lngDateRangeField" integer DEFAULT 0,
    "lngStatusType" integer DEFAULT 0
);

CREATE TABLE "tblReportType" (
    "sType" varchar(50),
    "lngDefaultID" integer
);

CREATE TABLE "tblPreferencesDefaultReports" (
    "sCRMReportPath_UNC" varchar(255),
    "LogoFilePath" varchar(255),
    "ysnShowCompanyName" boolean NOT NULL DEFAULT true
);

CREATE TABLE "tblOptions" (
    "strLogFilePath" varchar(255),
    "ServiceSlogan" varchar(255)
);
