-- Customer statements and credit memos: what their queries need beyond schema.sql.

-- The credit memo's bill-to and ship-to are compared with tblCustomers.lngCustomerID.
ALTER TABLE "tblCreditMemo" ALTER COLUMN "lBillToID" TYPE integer USING "lBillToID"::integer;
ALTER TABLE "tblCreditMemo" ALTER COLUMN "lShipToID" TYPE integer USING "lShipToID"::integer;

-- Other charges are credit memo lines flagged ysnOC.
ALTER TABLE "tblCreditMemoLineItem" ADD COLUMN IF NOT EXISTS "ysnOC" boolean;

-- The credit memo joins its salesman by key.
ALTER TABLE "Salesman" ADD COLUMN IF NOT EXISTS "SalesmanKeyID" integer;
