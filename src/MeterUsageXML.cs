/*
 * Builds a meter-usage report for a list of service equipment contracts and writes it, with its
 * schema, as XML into a shared folder. Each input record's link ID is read as a contract ID. An ID
 * already listed in tblContracts is skipped. Otherwise the contract's customer is looked up, and
 * every grouped billing row for it is copied into tblMeterUsage. A contract is added to
 * tblContracts only when its usage query returns at least one row, so a contract with no usage is
 * queried again if it appears twice in the input. One connection and one command serve every query
 * and are disposed once the file has been written.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;
using System.IO;
using System.Reflection;

namespace ZenriLia
{
    class MeterUsageXML
    {
        /// <summary>
        /// Failures inside the per-record loop are logged and the loop moves on, so the XML file is
        /// still written with whatever rows succeeded; opening the connection and writing the file
        /// are not inside that try.
        /// </summary>
        public static void doXML_withFilter(DataSetStandardReport dsRecords, int lngExtendedCheck, string sFunctionName)
        {
            string sSQL = "";
            int lngSECID = 0;
            string sSiteCustomerID = "";
            // Set for each new contract and cleared after its first usage row, so the contract row
            // is added once per contract rather than once per usage row.
            bool ysnNewContractCheck = false;

            DataSetMeterUsage ds = new DataSetMeterUsage();
            OleDbConnection conn= new OleDbConnection(db.ConnectionString);
            conn.Open();
            OleDbCommand cmd = new OleDbCommand();
            cmd.Connection = conn;
            OleDbDataReader dr = null;


            for (int h = 0; h < dsRecords.tblRecords.Count; h++)
            {
                try
                {
                    // sLinkID must convert to an int; otherwise Convert throws, and this record is
                    // only logged and skipped.
                    lngSECID = Convert.ToInt32(dsRecords.tblRecords[h].sLinkID);

                    //check duplicate ContractID
                    DataRow[] drSalesContract = ds.tblContracts.Select(string.Format("ContractID= {0}", lngSECID));
                    // Select searches only the contracts collected so far in this run, so a
                    // contract ID repeated in the input is fetched once, provided its first pass
                    // added a row.
                    if (drSalesContract.Length == 0)
                    {
                        ysnNewContractCheck = true;
                        // The customer ID is fetched on its own so it can be embedded as a literal
                        // column in the next query; its single quotes are doubled there so it
                        // stays one SQL string literal.
                        sSiteCustomerID = db.getDataField2(string.Format("SELECT strCustomerID FROM tblServiceEquipmentContract WHERE lngSECID={0}", lngSECID));

                        // Period charges are excluded (ysnPeriodCharge = 0) and rows are grouped
                        // per invoice and meter, so each output row sums lngLevelClicks for one
                        // meter on one invoice; for example, billing lines of 120 and 80 clicks on
                        // the same invoice and meter give one row with Usage 200, while MIN picks
                        // a single value for each ungrouped column.
                        sSQL = string.Format("SELECT {0} AS SECID, MIN(tblServiceEquipment.strSerialNumber) AS SN, MIN(tblServiceEquipment.strUnitID) AS UnitID, " +
                                             "MIN(tblServiceEquipmentMeter.strMeterName) AS strMeterName, tblInvoicePeriodBillingDetails.strInvoiceNumber AS Invoice, " +
                                             "MIN(tblInvoice.dtmDate) AS InvoiceDate, MIN(tblInvoicePeriodBillingDetails.lngCurrentReading) AS Reading, " +
                                             "MIN(tblInvoicePeriodBillingDetails.dtmCurrentReadingDate) AS ReadingDate, '{1}' AS CustomerID, " +
                                             "SUM(tblInvoicePeriodBillingDetails.lngLevelClicks)AS Usage " +
                                             "FROM tblInvoicePeriodBillingDetails INNER JOIN tblServiceEquipment ON tblInvoicePeriodBillingDetails.lngSEID = tblServiceEquipment.lngSEID " +
                                             "INNER JOIN tblServiceEquipmentMeter ON tblInvoicePeriodBillingDetails.lngSEMID = tblServiceEquipmentMeter.lngSEMID INNER JOIN tblInvoice " +
                                             "ON tblInvoicePeriodBillingDetails.strInvoiceNumber = tblInvoice.strInvoiceNumber WHERE (tblInvoicePeriodBillingDetails.ysnPeriodCharge = 0) " +
                                             "AND(tblInvoicePeriodBillingDetails.lngSECID = {0}) GROUP BY  tblInvoicePeriodBillingDetails.strInvoiceNumber, tblInvoicePeriodBillingDetails.lngSEMID",
                                             lngSECID, (sSiteCustomerID ?? "").Replace("'", "''"));

                        dr = db.getDataReader(cmd, sSQL);
                        while (dr.Read())
                        {
                            DataSetMeterUsage.tblMeterUsageRow nr = ds.tblMeterUsage.NewtblMeterUsageRow();  
            
                            for (int f = 0; f < dr.FieldCount; f++)
                            {
                                // Columns are copied by position, so the SELECT column order must
                                // match the tblMeterUsage column order.
                                nr[f] = dr.GetValue(f);
                            }
                            ds.tblMeterUsage.AddtblMeterUsageRow(nr);

                            if (ysnNewContractCheck == true)
                            {
                                DataSetMeterUsage.tblContractsRow nr2 = ds.tblContracts.NewtblContractsRow();
                                nr2["CustomerID"] = sSiteCustomerID;
                                nr2["ContractID"] = lngSECID;
                                ds.tblContracts.AddtblContractsRow(nr2);
                                ysnNewContractCheck = false;
                            }
                        }
                        dr.Close();
                    }
                }
                catch (Exception ex)
                {
                    Program.WriteError(string.Format("MeterUsageXML.doXML {0}", ex.Message));
                    // Closing the reader here frees the shared command for the next record's
                    // query.
                    if (dr != null && !dr.IsClosed) dr.Close();
                }
            }

            if (ds == null)
            {
                return;
            }

            // CodeBase is a URI, so six leading characters are dropped from its directory name to
            // leave a file-system path; it is used only when no listening folder is set.
            string sAssemblyLocation2 = Path.GetDirectoryName(Assembly.GetAssembly(typeof(Program)).CodeBase).Remove(0, 6);

            if (Program.sListeningFolder == string.Empty || Program.sListeningFolder == null)
            {
                Program.sListeningFolder = sAssemblyLocation2;
            }

            // A name of dashboardInventory is replaced as well as an empty one, and the new name
            // stays in Program for later calls.
            if (Program.sSharedFileName == string.Empty || Program.sSharedFileName == null || Program.sSharedFileName == "dashboardInventory")
            {
                Program.sSharedFileName = "dashboardService";
            }

            // FileMode.Create truncates any existing file of the same name, so each run replaces
            // the previous report.
            using (var fileStream = new FileStream(string.Format("{0}{1}.xml", Program.sListeningFolder + "\\", Program.sSharedFileName), FileMode.Create))
            {
                ds.WriteXml(fileStream, XmlWriteMode.WriteSchema);
            }

            conn.Dispose();
            cmd.Dispose();
            ds.Dispose();
        }
    }
}
