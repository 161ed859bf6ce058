#pragma warning disable 1591

namespace ZenriLia.DataSetCustomerStatementTableAdapters {
    public class DataSetCustomerStatement {
    }
}

#pragma warning restore 1591
