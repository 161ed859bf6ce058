/*
 * Declares an empty class in the table-adapters namespace while XML-doc warning 1591 is
 * suppressed.
 */
#pragma warning disable 1591

namespace ZenriLia.DataSetProfitabilityReportsTableAdapters {
    
    
    public class DataSetProfitabilityReports {
    }
}

#pragma warning restore 1591
