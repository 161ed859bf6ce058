using System;
using System.Collections.Generic;
using System.IO;
using Newtonsoft.Json;

namespace ZenriLia
{
    /// <summary>
    /// Writes the accounting-link audit: the analysis that the calling application leaves in
    /// QBO.index (a WebQBODataAnalysis as JSON) becomes one tblAudit row per value, tagged with
    /// its list name, in the shared XML file with its schema.
    /// </summary>
    class QBOXML
    {
        /// <summary>
        /// The document number only names the output file (Program.sSharedFileName); the audit has
        /// no batch form, so ysnIsBatch changes nothing.
        /// </summary>
        public static void doXML(string sDocument, bool ysnIsBatch, bool ysnXMLDataset)
        {
            if (ysnXMLDataset == false) return;

            try
            {
                WebQBODataAnalysis analysis = JsonConvert.DeserializeObject<WebQBODataAnalysis>(File.ReadAllText(Program.sInstallDir + "QBO.index"));
                if (analysis == null)
                {
                    return;
                }

                DataSetAudit ds = new DataSetAudit();
                addRows(ds, "Customers", analysis.customerData);
                addRows(ds, "Suppliers", analysis.supplierData);
                addRows(ds, "Items", analysis.itemData);
                addRows(ds, "Tax", analysis.taxData);
                addRows(ds, "Preferences", analysis.preferenceData);
                addRows(ds, "Payment Terms", analysis.paymentTermData);
                addRows(ds, "Payment Methods", analysis.paymentMethodData);
                addRows(ds, "Customer Types", analysis.customerTypeData);
                addRows(ds, "Classes", analysis.classData);

                using (var fileStream = new FileStream(string.Format("{0}{1}.xml", Program.sListeningFolder + "\\", Program.sSharedFileName), FileMode.Create))
                {
                    ds.WriteXml(fileStream, System.Data.XmlWriteMode.WriteSchema);
                }
                ds.Dispose();
            }
            catch (Exception ex)
            {
                Program.WriteError(string.Format("QBOXML{0}\r\n ", ex.Message));
            }
        }

        /// <summary>
        /// A list missing from the JSON stays null and adds nothing.
        /// </summary>
        private static void addRows(DataSetAudit ds, string sCategory, List<WebQBOData> list)
        {
            if (list == null) return;
            foreach (WebQBOData item in list)
            {
                ds.tblAudit.AddtblAuditRow(sCategory, item.Name, item.Value, item.Type, item.IsMapped);
            }
        }
    }
}
