/*
 * Builds part labels from filter rows stored in PrintFilter.index and writes them as XML to the
 * shared output file. The filter file is read even when ysnXMLDataset is false, so a missing or
 * unreadable file throws to the caller in either case. For each filter row with a non-empty P1, a
 * label row is filled from the P fields, a warehouse address, and a model class and model number
 * looked up by item number. Errors after the filter is loaded are logged, and the connection is
 * disposed in every case.
 */
using System;
using System.Data;
using System.IO;

namespace ZenriLia
{
    class PartLabel
    {
        static public void doXML(Boolean ysnXMLDataset)        
        {
            DataSetPrintFilter dsFilter = new DataSetPrintFilter();
            // FileMode.Open throws if PrintFilter.index is absent; this read sits outside the try
            // below, so that error reaches the caller.
            using (FileStream fs = new FileStream(Program.sInstallDir + "\\PrintFilter.index", System.IO.FileMode.Open))
            {
                dsFilter.ReadXml(fs);
                fs.Close();
                fs.Dispose();
            }

            if (ysnXMLDataset == true)
            {
                System.Data.OleDb.OleDbConnection conn = null;
                try
                {
                    conn = new System.Data.OleDb.OleDbConnection(db.ConnectionString);
                    conn.Open();

                    DataSetLabel ds = new DataSetLabel();

                    for (int h = 0; h < dsFilter.tblFilter.Count; h++)
                    {
                        // P1 serves as the item number in the model lookups below, so rows without
                        // it are skipped.
                        if (!string.IsNullOrEmpty(dsFilter.tblFilter[h].P1))
                        {
                            DataSetLabel.tblLabelRow nr = ds.tblLabel.NewtblLabelRow();
                            nr[0] = dsFilter.tblFilter[h].P1.ToString();
                            nr[1] = dsFilter.tblFilter[h].P2.ToString();
                            // P3 must parse as a double; a non-numeric value ends the whole loop,
                            // not just this row, because the try surrounds the loop and no file is
                            // then written.
                            nr[2] = Convert.ToDouble(dsFilter.tblFilter[h].P3.ToString());
                            // P5 and P4 go to positions 3 and 4 in that order, and P4 is also the
                            // warehouse key passed to the address lookup.
                            nr[3] = dsFilter.tblFilter[h].P5.ToString();
                            nr[4] = dsFilter.tblFilter[h].P4.ToString();
                            nr["SerialNumber"] = dsFilter.tblFilter[h].P6.ToString();
                            nr["PurchaseOrderNumber"] = dsFilter.tblFilter[h].P7.ToString();
                            nr["SalesOrderNumber"] = dsFilter.tblFilter[h].P8.ToString();
                            nr["DateReceived"] = DateTime.Now;

                            string sCompanyCustomerID = "";

                            // Only for DropShip is the customer read from the purchase order named
                            // in P7; otherwise an empty customer ID is passed to the address
                            // lookup.
                            if (dsFilter.tblFilter[h].P4.ToString().Equals("DropShip"))
                            {
                                sCompanyCustomerID = db.getDataField2(string.Format("SELECT strCustomerID FROM tblPO WHERE strPONumber='{0}'", dsFilter.tblFilter[h].P7.ToString().Replace("'", "''")));
                            }
                            nr["Address"] = AddressBlocks.getWarehouseAddress(dsFilter.tblFilter[h].P4.ToString(), sCompanyCustomerID, null, null, conn);
                            nr["sModelClass"] = db.getDataField2(string.Format("SELECT tblMCMN.strModelClass FROM tblMCMN INNER JOIN tblInventory ON tblMCMN.lngMCMNID = tblInventory.lngMCMNID WHERE (((tblInventory.ItemNumber)='{0}'))", dsFilter.tblFilter[h].P1.ToString().Replace("'", "''")));
                            nr["sModelNumber"] = db.getDataField2(string.Format("SELECT tblMCMN.strModelNumber FROM tblMCMN INNER JOIN tblInventory ON tblMCMN.lngMCMNID = tblInventory.lngMCMNID WHERE (((tblInventory.ItemNumber)='{0}'))", dsFilter.tblFilter[h].P1.ToString().Replace("'", "''")));

                            ds.tblLabel.AddtblLabelRow(nr);
                        }
                    }

                    if (ds == null)
                    {
                        return;
                    }

                    // The listening folder and file name are used as already set in Program; this
                    // method does not default them.
                    using (var fileStream = new FileStream(string.Format("{0}{1}.xml", Program.sListeningFolder + "\\", Program.sSharedFileName), FileMode.Create))
                    {
                        ds.WriteXml(fileStream, XmlWriteMode.WriteSchema);
                    }

                    ds.Dispose();
                    dsFilter.Dispose();
                }
                catch (Exception ex)
                {
                    Program.WriteError(string.Format("PartLabel.doXML{0}\r\n ", ex.Message));
                }
                finally
                {
                    if (conn != null)
                    {
                        conn.Dispose();
                    }
                }
            }               
        }
    }
}
