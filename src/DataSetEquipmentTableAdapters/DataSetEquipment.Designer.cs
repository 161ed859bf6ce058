#pragma warning disable 1591

namespace ZenriLia.DataSetEquipmentTableAdapters {
    public class DataSetEquipment {
    }
}

#pragma warning restore 1591
