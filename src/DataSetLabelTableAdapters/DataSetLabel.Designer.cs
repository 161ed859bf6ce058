#pragma warning disable 1591

namespace ZenriLia.DataSetLabelTableAdapters {
    public class DataSetLabel {
    }
}

#pragma warning restore 1591
