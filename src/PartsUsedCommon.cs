/*
 * Gathers the parts used on service tasks into a parts-used report dataset and writes it as XML to
 * a shared folder. doXML_withFilter treats each input link ID as a service task ID and loads its
 * part lines into tblParts. When at least one part line is found, it adds one task header row to
 * tblTask. lngExtendedCheck narrows both queries, the first settings row fills tblMiscellaneous,
 * and a named function can post-process the dataset before it is written. runCustomChangesTT is
 * that post-processing for one function name: it drops tasks outside one state and computes a use
 * tax on each remaining part line.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;
using System.IO;
using System.Reflection;

namespace ZenriLia
{
    public class PartsUsedCommon
    {
        /// <summary>
        /// Each record is handled in its own try, so one bad record is logged and skipped while the
        /// others still reach the file.
        /// </summary>
        public static void doXML_withFilter(DataSetStandardReport dsRecords, int lngExtendedCheck, string sFunctionName)
        {
            string sSQL = "";
            string sID = "";
            string sWhere2 = "";
            string sEstimateWhere = "";
            bool ysnRecord = false;

            #region lngExtendedCheck
            // sWhere2 filters the task query and sEstimateWhere filters the parts query; the
            // estimates case and any other value leave both empty, so no extra filter is applied.
            switch (lngExtendedCheck)
            {
                case lngPTUConst.ysnContractsOnlyConst:     //Contracttype = 1
                    sWhere2 = " AND (lngSECID Is Not Null)";
                    sEstimateWhere = " AND (ysnContract<>0)";
                    break;
                case lngPTUConst.ysnEstimatesConst:         //Contracttype = 2
                    break;
                case lngPTUConst.ysnPartsDestroyedConst:    //Contracttype = 4
                    // Limits part lines to item numbers starting with PD; the same check value
                    // also triggers the Extra lookup for each task further down.
                    sEstimateWhere = "AND strItemNumber LIKE 'PD%'";
                    break;
                default:
                    break;
            }
            #endregion

            DataSetPartsUsed ds = new DataSetPartsUsed();
            OleDbConnection conn= new OleDbConnection(db.ConnectionString);
            conn.Open();
            OleDbCommand cmd = new OleDbCommand();
            cmd.Connection = conn;
            OleDbDataReader dr = null;

            #region MAIN WHILE LOOP            
            for (int h = 0; h < dsRecords.tblRecords.Count; h++)
            {
                try
                {
                    // Parsing to Int64 and formatting with the invariant culture yields a plain
                    // digit string, which is then placed unquoted in the SQL; a non-numeric link
                    // ID throws and skips the record.
                    sID = Convert.ToInt64(dsRecords.tblRecords[h].sLinkID).ToString(System.Globalization.CultureInfo.InvariantCulture);
                    // Reset for each record so that a task header is fetched only when this task
                    // has part lines.
                    ysnRecord = false;

                    #region tblServiceTaskPartsUsed
                    // Part lines are inner-joined to their detail rows, inventory and category, so
                    // a part whose item or category is missing from those tables is left out; the
                    // category name is the last column, which runCustomChangesTT reads by
                    // position.
                    sSQL = "SELECT tblServiceTaskPartsUsed.lngTaskID, tblServiceTaskPartsUsed.strItemNumber, " +
                           "tblServiceTaskPartsUsed.strDescription, tblServiceTaskPartsUsedDetail.dblQuantity, tblServiceTaskPartsUsed.strUnit, " +
                           "tblServiceTaskPartsUsedDetail.dblPriceConverted, tblServiceTaskPartsUsedDetail.strWarehouseID, tblServiceTaskPartsUsed.ysnContract, " +
                           "tblServiceTaskPartsUsed.dblAvgRetail, tblServiceTaskPartsUsed.ysnEstimated, tblServiceTaskPartsUsedDetail.dblCost, tblServiceTaskPartsUsed.dblAvgCost, " +
                           "tblServiceTaskPartsUsedDetail.strSerialNumber, tblCategory.Name ";                    
                    sSQL += "FROM tblCategory INNER JOIN (tblInventory INNER JOIN (tblServiceTaskPartsUsed " +
                            "INNER JOIN tblServiceTaskPartsUsedDetail ON tblServiceTaskPartsUsed.lngLineNumber = tblServiceTaskPartsUsedDetail.lngLineNumber) " +
                            "ON tblInventory.ItemNumber = tblServiceTaskPartsUsed.strItemNumber) ON tblCategory.CategoryID = tblInventory.CategoryID ";
                    sSQL += string.Format("WHERE (((tblServiceTaskPartsUsed.lngTaskID)={0}) {1})", sID, sEstimateWhere);

                    dr = db.getDataReader(cmd, sSQL);
                    while (dr.Read())
                    {
                        DataSetPartsUsed.tblPartsRow nr = ds.tblParts.NewtblPartsRow();
                        for (int f = 0; f < dr.FieldCount; f++)
                        {
                            // Columns are copied by position, so this SELECT order must match the
                            // tblParts column order; runCustomChangesTT relies on quantity at 3,
                            // cost at 10 and category name at 13.
                            nr[f] = dr.GetValue(f);
                        }
                        ds.tblParts.AddtblPartsRow(nr);
                        ysnRecord = true;
                    }
                    dr.Close();
                    #endregion

                    #region tblServiceTask                 
                    if (ysnRecord == true)
                    {
                        // TaskID is compared as a string here, so a task ID repeated in the input
                        // gets one header row, while its part lines are added again on each pass.
                        DataRow[] dr2 = ds.tblTask.Select(string.Format("TaskID= '{0}'", sID));
                        if (dr2.Length == 0)
                        {
                            sSQL = "SELECT tblServiceTask.lngServiceTaskID, tblServiceTask.strServiceTaskNumber, " +
                                    "tblServiceTask.lngSEID, tblServiceTask.lngSECID, tblServiceTask.dtmServiceTaskCreatedDate, tblServiceTask.dtmServiceTaskStartDate, " +
                                    "tblServiceTask.dtmServiceTaskEndDate, tblMCMN.strModelClass, tblMCMN.strModelNumber, tblServiceTask.dtmServiceTaskScheduledDate, " +
                                    "tblServiceTask.strInvoiceNumber, tblServiceTask.memDescription, tblServiceRequest.strShipTo, tblCustomers.State, " +
                                    "tblCustomers.CompanyName, tblServiceEquipment.strDescription ";
                            // The right joins keep a task whose equipment or model record is
                            // missing, leaving those columns null; the inner joins drop a task
                            // that has no service request or no ship-to customer.
                            sSQL += "FROM (tblMCMN RIGHT JOIN tblServiceEquipment ON tblMCMN.lngMCMNID = tblServiceEquipment.lngMCMNID) " +
                                    "RIGHT JOIN ((tblCustomers INNER JOIN tblServiceRequest ON tblCustomers.CustomerID = tblServiceRequest.strShipTo) " +
                                    "INNER JOIN tblServiceTask ON tblServiceRequest.lngServiceRequestID = tblServiceTask.lngServiceRequestID) " +
                                    "ON tblServiceEquipment.lngSEID = tblServiceTask.lngSEID ";
                            sSQL += string.Format("WHERE(((tblServiceTask.lngServiceTaskID) = {0}) {1})", sID, sWhere2);

                            dr = db.getDataReader(cmd, sSQL);
                            // Only the first matching row is read; HasRows is false when sWhere2
                            // filters the task out, for example a task without a contract in the
                            // contracts-only case, and then no header is added.
                            dr.Read();
                            if (dr.HasRows)
                            {
                                DataSetPartsUsed.tblTaskRow nr = ds.tblTask.NewtblTaskRow();
                                nr["TaskID"] = dr["lngServiceTaskID"].ToString();
                                nr["TaskNumber"] = dr["strServiceTaskNumber"].ToString();
                                nr["TaskDescription"] = dr["memDescription"].ToString();
                                nr["CustomerID"] = dr["strShipTo"].ToString();
                                nr["TaskStartDate"] = dr["dtmServiceTaskStartDate"];
                                nr["TaskEndDate"] = dr["dtmServiceTaskEndDate"];

                                // An empty or null invoice number is shown as N/A.
                                if (string.IsNullOrEmpty(dr["strInvoiceNumber"].ToString()))
                                {
                                    nr["InvoiceNumber"] = "N/A";
                                }
                                else
                                {
                                    nr["InvoiceNumber"] = dr["strInvoiceNumber"].ToString();
                                }
                                nr["lngSECID"] = dr["lngSECID"].ToString();
                                nr["lngSEID"] = dr["lngSEID"].ToString();
                                nr["TaskScheduledDate"] = dr["dtmServiceTaskScheduledDate"];
                                nr["TaskCreatedDate"] = dr["dtmServiceTaskCreatedDate"];
                                nr["strModelClass"] = dr["strModelClass"].ToString();
                                nr["strModelNumber"] = dr["strModelNumber"].ToString();
                                nr["CustomerState"] = dr["State"].ToString();
                                nr["CompanyName"] = dr["CompanyName"].ToString();
                                nr["EquipmentDesc"] = dr["strDescription"].ToString();

                                //CUSTOM CHANGES
                                if (lngExtendedCheck == lngPTUConst.ysnPartsDestroyedConst)
                                {
                                    // Loads db.serviceField_CalriRio, the base query that the task
                                    // number condition is appended to.
                                    db.getCalriRioServiceField();
                                    // The task number's single quotes are doubled so it stays one
                                    // SQL string literal inside the appended condition; the result
                                    // becomes the task's Extra value.
                                    nr["Extra"] = db.getDataField2(string.Format("{0} AND(tblServiceTask.strServiceTaskNumber = '{1}')", db.serviceField_CalriRio, dr["strServiceTaskNumber"].ToString().Replace("'", "''")));
                                }

                                ds.tblTask.AddtblTaskRow(nr);
                            }
                            dr.Close();
                        }
                    }
                    #endregion
                }
                catch (Exception ex)
                {
                    if (dr != null && !dr.IsClosed) dr.Close();
                    Program.WriteError(string.Format("PartsUsedCommon.doXML {0}", ex.Message));
                }
            }
            #endregion

            // Only the first settings row is used, and each empty value leaves its column null; a
            // date or labor burden that does not parse throws here, outside the per-record try, so
            // no file is written.
            if (dsRecords.tblSettings.Rows.Count > 0)
            {
                DataSetPartsUsed.tblMiscellaneousRow nr2 = ds.tblMiscellaneous.NewtblMiscellaneousRow();
                if (!string.IsNullOrEmpty(dsRecords.tblSettings[0].agingdate))
                {
                    nr2[0] = Convert.ToDateTime(dsRecords.tblSettings[0].agingdate);
                }
                if (!string.IsNullOrEmpty(dsRecords.tblSettings[0].startdate))
                {
                    nr2[1] = Convert.ToDateTime(dsRecords.tblSettings[0].startdate);
                }
                if (!string.IsNullOrEmpty(dsRecords.tblSettings[0].enddate))
                {
                    nr2[2] = Convert.ToDateTime(dsRecords.tblSettings[0].enddate);
                }
                if (!string.IsNullOrEmpty(dsRecords.tblSettings[0].laborburden))
                {
                    // The labor burden must be a whole number; a value such as 12.5 makes
                    // Int64.Parse throw.
                    nr2[3] = Int64.Parse(dsRecords.tblSettings[0].laborburden);
                }
                ds.tblMiscellaneous.AddtblMiscellaneousRow(nr2);
            }

            #region Additional Custom Functions
            // Only the PARTSUSED_T&T name triggers extra processing; any other name writes the
            // dataset unchanged.
            switch (sFunctionName)
            {
                //CUSTOM CHANGES
                case "PARTSUSED_T&T":
                    runCustomChangesTT(ds);
                    break;
            }
            #endregion

            if (ds == null)
            {
                return;
            }            

            /*** Options for XML file delivery ***/

            //DEFAULT DELIVERY
            string sAssemblyLocation2 = Path.GetDirectoryName(Assembly.GetAssembly(typeof(Program)).CodeBase).Remove(0, 6);

            // When no listening folder is set, the directory of the program's assembly is used;
            // CodeBase is a URI, so six leading characters are dropped to leave a file-system
            // path.
            if (Program.sListeningFolder == string.Empty || Program.sListeningFolder == null)
            {
                Program.sListeningFolder = sAssemblyLocation2;
            }

            // dashboardInventory is replaced as well as an empty name, and the new name stays in
            // Program for later calls.
            if (Program.sSharedFileName == string.Empty || Program.sSharedFileName == null || Program.sSharedFileName == "dashboardInventory")
            {
                Program.sSharedFileName = "dashboardService";
            }

            // FileMode.Create truncates an existing file, so each run replaces the previous
            // report.
            using (var fileStream = new FileStream(string.Format("{0}{1}.xml", Program.sListeningFolder + "\\", Program.sSharedFileName), FileMode.Create))
            {
                ds.WriteXml(fileStream, XmlWriteMode.WriteSchema);
            }

            conn.Dispose();
            cmd.Dispose();
            ds.Dispose();
        }

        #region Unique Functions
        /// <summary>
        /// Works in place on ds: it removes every task whose CustomerState is not IL, together with
        /// that task's part lines, and sets column 14 of each remaining part line to quantity times
        /// cost times its category's use-tax rate. Any exception, including a tax rate that does
        /// not parse, is logged, and the dataset is written as it stands at that point.
        /// </summary>
        static void runCustomChangesTT(DataSetPartsUsed ds)
        {
            //remove tasks for other states
            //apply the use tax rate of each category
            try
            {
                string currentTaskID = "";
                double dblPartsTax = 0.00;
                double dblSuppliesTax = 0.00;
                double dblMachinesTax = 0.00;
                double dblTax = 0.00;

                // Each rate is read from the tax list by its code; a value Double.Parse cannot
                // read throws before any task is touched.
                dblPartsTax = Double.Parse(db.getDataField2("SELECT tblTaxList.TaxRate FROM tblTaxList WHERE (((tblTaxList.TaxCode)='USE_Parts'))"));
                dblSuppliesTax = Double.Parse(db.getDataField2("SELECT tblTaxList.TaxRate FROM tblTaxList WHERE (((tblTaxList.TaxCode)='USE_Supplies'))"));
                dblMachinesTax = Double.Parse(db.getDataField2("SELECT tblTaxList.TaxRate FROM tblTaxList WHERE (((tblTaxList.TaxCode)='USE_Machines'))"));
                DataSetPartsUsed.tblPartsDataTable tblParts = ds.tblParts;

                for (int t = 0; t < ds.tblTask.Count; t++)
                {
                    currentTaskID = ds.tblTask[t].TaskID;

                    // Tasks with an empty state count as outside IL and are removed too.
                    if (string.IsNullOrEmpty(ds.tblTask[t].CustomerState.ToString()) || ds.tblTask[t].CustomerState != "IL")
                    {
                        ds.tblTask.Rows[t].Delete();
                        // These rows were added without AcceptChanges, so Delete removes them from
                        // the table; stepping t back keeps the task that moves into position t
                        // from being skipped.
                        t--;

                        // TaskID is placed unquoted, so it is compared as a number against the
                        // parts' task column.
                        DataRow[] drs = tblParts.Select(string.Format("TaskID = {0}", currentTaskID));
                        foreach (DataRow drx in drs) drx.Delete();
                    }
                    else
                    {
                        DataRow[] drs = tblParts.Select(string.Format("TaskID = {0}", currentTaskID));
                        foreach (DataRow dr in drs)
                        {
                            dr.BeginEdit();

                            switch (dr[13].ToString())
                            {
                                case "Parts":
                                    dblTax = dblPartsTax;
                                    break;
                                case "Supplies":
                                    dblTax = dblSuppliesTax;
                                    break;
                                case "Machines":
                                    dblTax = dblMachinesTax;
                                    break;
                                default:
                                    // Another category owes no use tax.
                                    dblTax = 0.00;
                                    break;
                            }
                            // Column 14 gets quantity (3) times cost (10) times the rate; for
                            // example, quantity 4, cost 12.5 and a rate of 0.05 give 4 × 12.5 ×
                            // 0.05 = 2.5, and a category other than the three named gets 0.
                            dr[14] = Double.Parse(dr[3].ToString())*Double.Parse(dr[10].ToString())*(dblTax);
                            dr.EndEdit();
                        }
                    }
                }
                tblParts.Dispose();
            }
            catch (Exception ex)
            {
                Program.WriteError(string.Format("PartsUsedCommon.runCustomChangesTT {0}", ex.Message));
            }
        }
        #endregion
    }
}
