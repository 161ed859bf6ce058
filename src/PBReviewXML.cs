/*
 * Copies the PBReview.index dataset from the install folder to the shared output XML file, schema
 * included, when ysnXMLDataset is true; any failure is written to the error log instead of being
 * thrown.
 */
using System;
using System.Data;
using System.IO;

namespace ZenriLia
{
    class PBReviewXML
    {
        static public void doXML(Boolean ysnXMLDataset)
        {
            if (ysnXMLDataset == false) return;

            try
            {
                DataSetPBReview ds = new DataSetPBReview();
                using (FileStream fs = new FileStream(Program.sInstallDir + "\\PBReview.index", System.IO.FileMode.Open))
                {
                    ds.ReadXml(fs);
                    fs.Close();
                    fs.Dispose();
                }

                if (ds == null)
                {
                    return;
                }

                // This method does not default an empty listening folder or file name, so it
                // relies on them already being set in Program.
                using (var fileStream = new FileStream(string.Format("{0}{1}.xml", Program.sListeningFolder + "\\", Program.sSharedFileName), FileMode.Create))
                {
                    ds.WriteXml(fileStream, XmlWriteMode.WriteSchema);
                }
            }
            catch (Exception ex)
            {
                Program.WriteError(string.Format("PBReviewXML{0}\r\n ", ex.Message));
            }
        }
    }
}
