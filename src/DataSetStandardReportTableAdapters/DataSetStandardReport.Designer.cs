#pragma warning disable 1591

namespace ZenriLia.DataSetStandardReportTableAdapters {
    public class DataSetStandardReport {
    }
}

#pragma warning restore 1591
