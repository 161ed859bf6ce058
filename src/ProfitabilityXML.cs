/*
 * Builds the profitability data file for the current report: when asked, it fills
 * DataSetProfitability from Profitability.index in the install folder and saves it with its schema
 * as <sSharedFileName>.xml in the listening folder, next to the .repx that Program.copyRepxFile
 * names the same way.
 */
using System;
using System.IO;

namespace ZenriLia
{
    class ProfitabilityXML
    {

        /// <summary>
        /// With ysnXMLDataset false the method returns without writing anything; Program passes
        /// true for the PROF code.
        /// </summary>
        public static void doXML(string sInvoiceNumber, bool ysnXMLDataset)
        {
            if (ysnXMLDataset == false)
            {
            }
            else
            {
                try
                {

                    DataSetProfitability dsProfitability = new DataSetProfitability();

                    // Populate schema First
                    FileStream fsProfitability = new FileStream(Program.sInstallDir + @"\Profitability.index", FileMode.Open);
                    try
                    {
                        // The finally block closes the index stream even when ReadXml throws, so
                        // the file is not left open before the catch logs the error.
                        dsProfitability.ReadXml(fsProfitability);
                    }
                    finally
                    {
                        fsProfitability.Close();
                        fsProfitability.Dispose();
                    }


                    if (dsProfitability == null)
                    {
                        return;
                    }

                    // FileMode.Create replaces an earlier file of the same name, and WriteSchema
                    // stores the schema inside the file along with the rows.
                    FileStream fInvoice = new FileStream(string.Format(@"{0}{1}.xml", Program.sListeningFolder + @"\", Program.sSharedFileName), FileMode.Create);
                    try
                    {
                        // Write the xml data. 
                        dsProfitability.WriteXml(fInvoice, System.Data.XmlWriteMode.WriteSchema);
                    }
                    finally
                    {
                        fInvoice.Close();
                        fInvoice.Dispose();
                    }

                }
                catch (Exception ex)
                {
                    Program.WriteError(string.Format("ProfitabilityXML{0}\r\n ", ex.Message));
                }
            }
        }
    }
}
