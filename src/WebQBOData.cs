/*
 * Plain property bags: WebQBOData holds one named value with a type label and a mapped flag, and
 * WebQBODataAnalysis groups such entries into separate lists by category, such as customers,
 * suppliers, items, tax, payment terms and classes.
 */
using System.Collections.Generic;

namespace ZenriLia
{

    class WebQBOData
    {
        public string Name { get; set; }

        public string Value { get; set; }

        public string Type { get; set; }

        public bool IsMapped { get; set; }
    }

    class WebQBODataAnalysis
    {
        public List<WebQBOData> customerData { get; set; }

        public List<WebQBOData> supplierData { get; set; }

        public List<WebQBOData> itemData { get; set; }

        public List<WebQBOData> taxData { get; set; }

        public List<WebQBOData> preferenceData { get; set; }

        public List<WebQBOData> paymentTermData { get; set; }

        public List<WebQBOData> paymentMethodData { get; set; }

        public List<WebQBOData> customerTypeData { get; set; }

        public List<WebQBOData> classData { get; set; }
    }
}
