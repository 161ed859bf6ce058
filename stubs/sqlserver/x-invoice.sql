-- Invoices (issue 4): what InvoiceXML's queries need beyond schema.sql.

-- money columns: decimal in .NET (the PB charges read tblInvoice.dblOC/dblTax as decimal).
ALTER TABLE "tblInvoice"
    ALTER COLUMN "dblSubTotal" TYPE numeric(19,4),
    ALTER COLUMN "dblOC" TYPE numeric(19,4),
    ALTER COLUMN "dblTax" TYPE numeric(19,4),
    ALTER COLUMN "dblDiscount" TYPE numeric(19,4),
    ALTER COLUMN "dblExpense" TYPE numeric(19,4);

-- "OVER" is a word of getInvoiceSequence's ROW_NUMBER() OVER (...), not a column: as a column
-- name the stand-in would quote it.
ALTER TABLE "tblServiceEquipmentContractBilling" DROP COLUMN IF EXISTS "OVER";
