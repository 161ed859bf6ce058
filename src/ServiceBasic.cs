/*
 * Writes an XML file of service task data, one row per task and assigned technician, for the task
 * IDs listed in dsRecords.tblRecords, plus one row of report settings. When the function name
 * contains _PARMETECH, doXML_withFilter first appends the matching open task IDs to that list
 * itself. A technician filter in sFilter then applies both to that search and to every per-task
 * query through the same command parameters. splitFilterValues turns the filter text into the
 * values for those parameters. The output folder and file name come from static Program fields,
 * which get defaults here when they are empty.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.IO;
using System.Data;

namespace ZenriLia
{
    class ServiceBasic
    {
        /// <summary>
        /// lngExtendedCheck is not read. Every query runs on dbCommand1, so parameters added for
        /// the technician filter stay attached to all later queries.
        /// </summary>
        public static void doXML_withFilter(DataSetStandardReport dsRecords, int lngExtendedCheck, string sFunctionName, string sFilter)
        {
            string sqlText = "";
            string sSecondFilter = "";
            long lngRID;

            DataSetServiceGeneral myDataSetServiceGeneral = new DataSetServiceGeneral();
            OleDbConnection dbConnection1 = new OleDbConnection(db.ConnectionString);
            dbConnection1.Open();
            OleDbCommand dbCommand1 = new OleDbCommand();
            dbCommand1.Connection = dbConnection1;
            OleDbDataReader dr = null;

            //Some goofy code to accommodate an extra layer of a filter if PARMETECH is involved.
            if (sFunctionName.Contains("_PARMETECH"))
            {
                if (!String.IsNullOrEmpty(sFilter))
                {
                    // The last character of sFilter is dropped before splitting, so the filter is
                    // expected to end with one extra character. For example, "'T1','T''2'," gives
                    // the values T1 and T'2.
                    List<string> lstProviderIDs = splitFilterValues(sFilter.Substring(0, sFilter.Length - 1));
                    string[] arrPlaceholders = new string[lstProviderIDs.Count];
                    for (int j = 0; j < lstProviderIDs.Count; j++)
                    {
                        // Each value gets its own ? marker and a parameter in the same order,
                        // because OleDb binds parameters by position.
                        arrPlaceholders[j] = "?";
                        dbCommand1.Parameters.Add(new OleDbParameter("pProviderID" + j, OleDbType.VarWChar) { Value = lstProviderIDs[j] });
                    }
                    string sPlaceholders = string.Join(",", arrPlaceholders);
                    sqlText = string.Format("SELECT DISTINCT tblServiceTask.lngServiceTaskID FROM tblServiceTask INNER JOIN tblServiceTaskTech ON tblServiceTask.lngServiceTaskID = tblServiceTaskTech.lngServiceTaskID WHERE tblServiceTaskTech.strProviderID IN({0}) AND tblServiceTask.ysnOpen<>0", sPlaceholders);
                    // The per-task queries reuse these markers. dbCommand1's parameters are never
                    // cleared, so the same provider values bind to them in every later query.
                    sSecondFilter = string.Format(" AND tblServiceTaskTech.strProviderID IN({0})", sPlaceholders);
                }
                else
                {
                    // Without a filter, open tasks are chosen by the sTechStatus condition alone,
                    // and sSecondFilter stays empty.
                    sqlText = "SELECT lngServiceTaskID FROM tblServiceTask WHERE ysnOpen<>0 AND(sTechStatus <> null OR sTechStatus <> 'Unassigned')";
                }
                dr = db.getDataReader(dbCommand1, sqlText);
                while (dr.Read())
                {
                    //Looks for Open tasks with a filtered list of Techs
                    DataSetStandardReport.tblRecordsRow drRecord = dsRecords.tblRecords.NewtblRecordsRow();
                    // The found IDs are appended to tblRecords, so the loop below handles them
                    // together with any IDs already supplied.
                    drRecord[0] = dr["lngServiceTaskID"].ToString();
                    dsRecords.tblRecords.AddtblRecordsRow(drRecord);
                }
                dr.Close();
            }

            // The count is read on every pass, after the _PARMETECH step has added its rows.
            for (int i = 0; i < dsRecords.tblRecords.Count; i++)
            {
                //A row is generated for each service task that was determined to have to be included
                //from StandardXMLReports.proc_XMLBase.  It uses the lngTaskID.  We pull one Service Task and
                //insert multiple techs who assigned work to it into the report. 

                try
                {
                    // sLinkID must parse as an Int64. One that does not is logged by the catch
                    // below, and that task is skipped.
                    lngRID = Int64.Parse(dsRecords.tblRecords[i].sLinkID.ToString());

                    // The subqueries give the task count for the task's service request and its
                    // highest task number. The technician joins yield one row per technician on
                    // the task, narrowed by sSecondFilter when it is set.
                    sqlText = string.Format("SELECT tblServiceRequest.strServiceRequestID, TASK.lngServiceTaskID, tblProviders.ProviderName, TASK.dtmServiceTaskCreatedDate, TASK.dtmServiceTaskEndDate, TASK.ysnOpen, tblServiceRequestType.strServiceCode, tblServiceRequestType.strDescription, TASK.strServiceTaskNumber, (Select count(*) from tblservicetask where lngServiceRequestID = Task.lngServiceRequestID  ) AS TaskCount, (Select max(strServiceTaskNumber) from tblservicetask where lngServiceRequestID = Task.lngServiceRequestID  ) AS LastTask FROM tblServiceRequest INNER JOIN tblServiceTask TASK ON tblServiceRequest.lngServiceRequestID = TASK.lngServiceRequestID INNER JOIN tblServiceRequestType ON tblServiceRequest.lngServiceRequestTypeID = tblServiceRequestType.lngServiceRequestTypeID INNER JOIN tblServiceTaskTech ON TASK.lngServiceTaskID = tblServiceTaskTech.lngServiceTaskID INNER JOIN tblProviders ON tblServiceTaskTech.strProviderID = tblProviders.ProviderID WHERE TASK.lngServiceTaskID = {0} {1}", lngRID, sSecondFilter);
                    dr = db.getDataReader(dbCommand1, sqlText);
                    while (dr.Read())
                    {
                        DataSetServiceGeneral.tblTaskDataRow drNewRow = myDataSetServiceGeneral.tblTaskData.NewtblTaskDataRow();

                        drNewRow["RequestNumber"] = dr["strServiceRequestID"].ToString();
                        drNewRow["TaskNumber"] = dr["strServiceTaskNumber"].ToString();
                        drNewRow["Technician"] = dr["ProviderName"].ToString();
                        drNewRow["ysnCompleted"] = !Convert.ToBoolean(dr["ysnOpen"]);
                        drNewRow["RequestType"] = dr["strServiceCode"].ToString();
                        drNewRow["RequestTypeDesc"] = dr["strDescription"].ToString();
                        // Open tasks use their creation date and closed tasks their end date. A
                        // DBNull date makes Convert.ToDateTime throw, and that task is logged and
                        // skipped.
                        if (Convert.ToBoolean(dr["ysnOpen"]))
                        {
                            drNewRow["FilteredDate"] = Convert.ToDateTime(dr["dtmServiceTaskCreatedDate"]);
                        }
                        else
                        {
                            drNewRow["FilteredDate"] = Convert.ToDateTime(dr["dtmServiceTaskEndDate"]);
                        }
                        // A task number containing "-1" counts as the original call and any other
                        // as a visit: "5001-1" gives 1 and 0, "5001-2" gives 0 and 1.
                        drNewRow["OriginalCallAssigned"] = dr["strServiceTaskNumber"].ToString().Contains("-1") ? 1 : 0;
                        drNewRow["VisitAssigned"] = dr["strServiceTaskNumber"].ToString().Contains("-1") ? 0 : 1;
                        //Number of days for a report, where it has a start and an end date.
                        if (dsRecords.tblSettings.Rows.Count > 0 && !string.IsNullOrEmpty(dsRecords.tblSettings[0].startdate) && !string.IsNullOrEmpty(dsRecords.tblSettings[0].enddate))
                        {
                            // TimeSpan.Days keeps whole days only, so a span of 6 days 18 hours
                            // gives 6.
                            drNewRow["NumberDays"] = (Convert.ToDateTime(dsRecords.tblSettings[0].enddate) - Convert.ToDateTime(dsRecords.tblSettings[0].startdate)).Days;
                        }
                        // LastTask is the MAX of the task number text, so this comparison follows
                        // string order.
                        drNewRow["ysnLastTask"] = dr["strServiceTaskNumber"].ToString() == dr["LastTask"].ToString();
                        drNewRow["TaskCount"] = Convert.ToInt16(dr["TaskCount"]);

                        myDataSetServiceGeneral.tblTaskData.AddtblTaskDataRow(drNewRow);
                    }
                    dr.Close();
                }
                catch (Exception ex)
                {
                    // The error is logged with its SQL, and the loop moves on to the next task
                    // instead of failing the whole report.
                    Program.WriteError(String.Format("ServiceBasic.doXML{0}\r\n SQL = {1}", ex.Message, sqlText));
                    dr?.Close();
                }
            }
            if (dsRecords.tblSettings.Rows.Count > 0)
            {
                DataSetServiceGeneral.tblMiscellaneousRow drMiscellaneousRecord = myDataSetServiceGeneral.tblMiscellaneous.NewtblMiscellaneousRow();
                // Only the first settings row is used. Columns are filled by position: 0 aging
                // date, 1 start date, 2 end date, 3 labor burden. An empty setting leaves its
                // column unset.
                if (!string.IsNullOrEmpty(dsRecords.tblSettings[0].agingdate))
                {
                    drMiscellaneousRecord[0] = Convert.ToDateTime(dsRecords.tblSettings[0].agingdate);
                }
                if (!string.IsNullOrEmpty(dsRecords.tblSettings[0].startdate))
                {
                    drMiscellaneousRecord[1] = Convert.ToDateTime(dsRecords.tblSettings[0].startdate);
                }
                if (!string.IsNullOrEmpty(dsRecords.tblSettings[0].enddate))
                {
                    drMiscellaneousRecord[2] = Convert.ToDateTime(dsRecords.tblSettings[0].enddate);
                }
                if (!string.IsNullOrEmpty(dsRecords.tblSettings[0].laborburden))
                {
                    // Int64.Parse throws on a labor burden that is not a whole number, and no
                    // catch surrounds this block.
                    drMiscellaneousRecord[3] = Int64.Parse(dsRecords.tblSettings[0].laborburden);
                }

                myDataSetServiceGeneral.tblMiscellaneous.AddtblMiscellaneousRow(drMiscellaneousRecord);
            }


            if (myDataSetServiceGeneral != null)
            {
                // Remove(0, 6) drops the first six characters, the URI scheme left in front of the
                // directory taken from CodeBase.
                string sExePath = Path.GetDirectoryName(System.Reflection.Assembly.GetAssembly(typeof(Program)).CodeBase).Remove(0, 6);
                if (Program.sListeningFolder == string.Empty || Program.sListeningFolder == null)
                {
                    Program.sListeningFolder = sExePath;
                }
                if (Program.sSharedFileName == string.Empty || Program.sSharedFileName == null || Program.sSharedFileName == "dashboardInventory")
                {
                    // An inventory file name left in the shared field is also replaced, so service
                    // output gets its own file name.
                    Program.sSharedFileName = "dashboardService";
                }

                // FileMode.Create overwrites any existing file of that name. WriteSchema stores
                // the dataset schema in the file along with the data.
                using (FileStream fs = new FileStream(String.Format("{0}{1}.xml", Program.sListeningFolder + "\\", Program.sSharedFileName), FileMode.Create))
                {
                    myDataSetServiceGeneral.WriteXml(fs, XmlWriteMode.WriteSchema);
                }
                dbConnection1.Dispose();
                dbCommand1.Dispose();
                myDataSetServiceGeneral.Dispose();
            }
        }

        /// <summary>
        /// Splits on commas, trims each item and strips one pair of surrounding single quotes,
        /// turning each doubled quote inside into a single one. Items without both quotes are kept
        /// as trimmed text. A comma inside a quoted value is split like any other.
        /// </summary>
        private static List<string> splitFilterValues(string sList)
        {
            List<string> values = new List<string>();
            foreach (string sItem in sList.Split(','))
            {
                string sValue = sItem.Trim();
                if (sValue.Length >= 2 && sValue.StartsWith("'") && sValue.EndsWith("'"))
                {
                    sValue = sValue.Substring(1, sValue.Length - 2).Replace("''", "'");
                }
                values.Add(sValue);
            }
            return values;
        }
    }
}
