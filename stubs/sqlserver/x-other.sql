-- Standard reports of the other categories (Inventory, Sales Orders and Inv, Customers,
-- Suppliers, Purchase Orders, Miscellaneous) and the error log: columns and types their queries
-- need.
ALTER TABLE "tblInventory" ALTER COLUMN "CategoryID" TYPE integer USING "CategoryID"::integer;
ALTER TABLE "tblInventory" ALTER COLUMN "Serialized" TYPE boolean USING "Serialized"::boolean;
ALTER TABLE "tblInventory" ALTER COLUMN "Retail" TYPE double precision USING "Retail"::double precision;
ALTER TABLE "tblInventory" ALTER COLUMN "Cost" TYPE double precision USING "Cost"::double precision;
ALTER TABLE "tblInventoryStockProf" ALTER COLUMN "QuantityInStock" TYPE double precision USING "QuantityInStock"::double precision;
ALTER TABLE "tblInventoryStockProf" ALTER COLUMN "ReorderPoint" TYPE double precision USING "ReorderPoint"::double precision;
ALTER TABLE "tblInventoryStockProf" ALTER COLUMN "ReorderQuantity" TYPE double precision USING "ReorderQuantity"::double precision;
ALTER TABLE "tblInventorySerialized" ALTER COLUMN "Cost" TYPE double precision USING "Cost"::double precision;
ALTER TABLE "tblInventorySerialized" ALTER COLUMN "Retail" TYPE double precision USING "Retail"::double precision;
ALTER TABLE "tblCategory" ALTER COLUMN "CategoryID" TYPE integer USING "CategoryID"::integer;
ALTER TABLE "tblCategory" ALTER COLUMN "TrackUsage" TYPE boolean USING "TrackUsage"::boolean;
ALTER TABLE "tblCategory" ALTER COLUMN "SortOrder" TYPE integer USING "SortOrder"::integer;
ALTER TABLE "tblWarehouses" ADD COLUMN IF NOT EXISTS "Zip/Postal Code" varchar(255);
ALTER TABLE "tblSuppliers" ALTER COLUMN "CreditLimit" TYPE numeric(19,4) USING "CreditLimit"::numeric;
ALTER TABLE "tblCustomers" ALTER COLUMN "Active" TYPE boolean USING "Active"::boolean;
ALTER TABLE "tblCustomers" ALTER COLUMN "QtyPricing" TYPE boolean USING "QtyPricing"::boolean;
ALTER TABLE "tblCustomers" ALTER COLUMN "DiscountPercent" TYPE double precision USING "DiscountPercent"::double precision;
ALTER TABLE "tblCustomers" ALTER COLUMN "CreditLimit" TYPE numeric(19,4) USING "CreditLimit"::numeric;
ALTER TABLE "tblCustomers" ALTER COLUMN "TaxGroupID" TYPE integer USING "TaxGroupID"::integer;
ALTER TABLE "tblTaxGroups" ALTER COLUMN "GroupID" TYPE integer USING "GroupID"::integer;
ALTER TABLE "tblCreditMemo" ALTER COLUMN "lBillToID" TYPE integer USING "lBillToID"::integer;
ALTER TABLE "tblCreditMemo" ALTER COLUMN "lShipToID" TYPE integer USING "lShipToID"::integer;
ALTER TABLE "tblCreditMemoLineItem" ADD COLUMN IF NOT EXISTS "ysnOC" boolean;
ALTER TABLE "tblRequester" ALTER COLUMN "RequesterID" TYPE integer USING "RequesterID"::integer;
ALTER TABLE "tblTaxList" ALTER COLUMN "TaxID" TYPE integer USING "TaxID"::integer;
ALTER TABLE "tblTaxList" ALTER COLUMN "TaxRate" TYPE double precision USING "TaxRate"::double precision;
CREATE TABLE IF NOT EXISTS "Salesman" ("SalesmanKeyID" integer, "Salesman" varchar(255));
