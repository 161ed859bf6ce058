/*
 * Reads error-log rows from the database into a DataSetErrorLog and writes that dataset, with its
 * schema, to an XML file named by Program.sSharedFileName in Program.sListeningFolder.
 * doXML_NoFilter and readXML_NoFilter take a start and end date from the first tblSettings row and
 * also add a header row holding those dates. doXML_WithFilters selects one user's entries after a
 * given time. Each method opens its own connection and command. The folder and file name are
 * shared statics on Program: doXML_NoFilter may fill both with defaults, doXML_WithFilters may
 * fill only the folder, and readXML_NoFilter uses them as they stand. SqlText escapes values that
 * are spliced into SQL text.
 */
using System;
using System.Data.OleDb;
using System.IO;
using System.Data;
using System.Reflection;

namespace ZenriLia
{
    class ErrorLogCommon
    {
        /// <summary>
        /// Builds a date-range query over tblBEerrorlog from the first settings row and copies each
        /// result into ErrorLog. It then adds a header row with the two dates and overwrites the
        /// shared XML file. A query failure is logged, and the rows read before it are still
        /// written.
        /// </summary>
        public static void doXML_NoFilter(DataSetStandardReport dsRecords, int lngExtendedCheck)
        {
            string sSQL = "";
            string strCrit = "";

            // criteria delimiter
            if (db.iDatabaseType == 1)
            {
                // For database type 1 a date is wrapped in # as a date literal. Otherwise it is
                // quoted like a string.
                strCrit = "#";
            }
            else
            {
                strCrit = "'";
            }

            DataSetErrorLog dsResults = new DataSetErrorLog();
            OleDbConnection dbConn = new OleDbConnection(db.ConnectionString);
            dbConn.Open();
            OleDbCommand dbCommand = new OleDbCommand();
            dbCommand.Connection = dbConn;
            OleDbDataReader dataReader = null;

            #region getData

            try
            {
                
                sSQL = "SELECT tblBEerrorlog.lngKeyID, tblBEerrorlog.lngErrorNumber, tblBEerrorlog.dtmDate, tblBEerrorlog.strUserName, tblBEerrorlog.strCurrentDB, tblBEerrorlog.strObjectType, tblBEerrorlog.strObjectName, tblBEerrorlog.strErrorMessage FROM tblBEerrorlog ";
                // Only the date part is kept, as yyyy-MM-dd. The upper bound is exclusive and one
                // day past the end date, so every entry on the end day is included: an end date of
                // the 10th becomes "< the 11th". A blank or unparsable date makes
                // Convert.ToDateTime throw, and the catch below handles it.
                sSQL += string.Format("WHERE (((tblBEerrorlog.dtmDate) >= {2}{0}{2} And (tblBEerrorlog.dtmDate) < {2}{1}{2})) ORDER BY lngKeyID"
                    ,Convert.ToDateTime(dsRecords.tblSettings[0].startdate).ToString("yyyy-MM-dd")
                    ,Convert.ToDateTime(dsRecords.tblSettings[0].enddate).AddDays(1).ToString("yyyy-MM-dd")
                    ,strCrit);

                dataReader = db.getDataReader(dbCommand, sSQL);

                while (dataReader.Read())
                {
                    DataSetErrorLog.ErrorLogRow newRow = dsResults.ErrorLog.NewErrorLogRow();

                    // Values are copied by ordinal, so the eight selected columns must stay in the
                    // same order as the ErrorLog table's columns. Reordering either side shifts
                    // values into other columns.
                    for (int i = 0; i < dataReader.FieldCount; i++)
                    {
                        newRow[i] = dataReader.GetValue(i);
                    }

                    dsResults.ErrorLog.AddErrorLogRow(newRow);
                }
                dataReader.Close();

            }
            catch (Exception ex)
            {
                // The exception is logged with the SQL text and not rethrown, so the XML is still
                // written with whatever rows were read before the failure.
                Program.WriteError(string.Format("ErrorLogCommon.doXML{0}\r\n SQL = {1}", ex.Message, sSQL));
                if (dataReader != null)
                {
                    dataReader.Close();
                }
            }

            #endregion

            #region Misc

            // Column 1 holds the start date and column 2 the end date, as entered (the end is not
            // moved forward a day). A blank setting leaves its column unset.
            if (dsRecords.tblSettings.Rows.Count > 0)
            {
                DataSetErrorLog.tblMiscellaneousRow misc = dsResults.tblMiscellaneous.NewtblMiscellaneousRow();
                if (!string.IsNullOrEmpty(dsRecords.tblSettings[0].startdate))
                {
                    misc[1] = Convert.ToDateTime(dsRecords.tblSettings[0].startdate);
                }
                if (!string.IsNullOrEmpty(dsRecords.tblSettings[0].enddate))
                {
                    misc[2] = Convert.ToDateTime(dsRecords.tblSettings[0].enddate);
                }
                dsResults.tblMiscellaneous.AddtblMiscellaneousRow(misc);
            }
            #endregion

            if (dsResults == null)
            {
                return;
            }
            else
            {
                string sCurDir = "";
                sCurDir = Path.GetDirectoryName(
                    Assembly.GetAssembly(typeof(Program)).CodeBase).Remove(0, 6);

                // The fallback is written back to the shared static, so later calls in the process
                // also use the assembly folder.
                if (Program.sListeningFolder == string.Empty || Program.sListeningFolder == null)
                {
                    Program.sListeningFolder = sCurDir;
                }

                // A null, empty or "dashboardService" name is replaced by "dashboardInventory".
                // This default is stored on Program as well.
                if (Program.sSharedFileName == string.Empty || Program.sSharedFileName == null || Program.sSharedFileName == "dashboardService")
                {
                    Program.sSharedFileName = "dashboardInventory";
                }
                // The path is folder + "\" + name + ".xml". FileMode.Create replaces an existing
                // file. WriteSchema embeds the schema so a reader can rebuild the typed tables.
                using (FileStream fs = new FileStream(string.Format("{0}{1}.xml", Program.sListeningFolder + "\\", Program.sSharedFileName), FileMode.Create))
                {
                    dsResults.WriteXml(fs, XmlWriteMode.WriteSchema);
                }
                dbConn.Dispose();
                dbCommand.Dispose();
                dsResults.Dispose();
            }

        }

        /// <summary>
        /// Writes one user's tblLogError entries with dtmTime strictly after sStartingDateTime to
        /// the shared XML file. Columns are mapped by name. No date header row is added, and
        /// sSharedFileName is used without a default.
        /// </summary>
        public static void doXML_WithFilters(string sMSUser, string sStartingDateTime)
        {
            string sSQL = "";
            // criteria delimiter
            string strCrit = db.iDatabaseType == 1 ? "#" : "'";

            DataSetErrorLog dsResults = new DataSetErrorLog();
            OleDbConnection dbConn = new OleDbConnection(db.ConnectionString);
            dbConn.Open();
            OleDbCommand dbCommand = new OleDbCommand();
            dbCommand.Connection = dbConn;
            OleDbDataReader dataReader = null;

            #region getData

            try
            {

                sSQL = "SELECT tblLogError.lngKeyID, tblLogError.dtmTime, tblLogError.strUserName, tblLogError.strInformation, tblLogError.strMessage, tblLogError.strMisc FROM tblLogError ";
                // Both values are spliced into the SQL text. SqlText doubles single quotes, so a'b
                // becomes a''b. The time is placed between strCrit delimiters exactly as the
                // caller formatted it.
                sSQL += string.Format("WHERE ((tblLogError.dtmTime > {2}{0}{2}) AND (tblLogError.strUserName='{1}')) ORDER BY lngKeyID"
                    , SqlText(sStartingDateTime)
                    , SqlText(sMSUser)
                    , strCrit);

                dataReader = db.getDataReader(dbCommand, sSQL);

                while (dataReader.Read())
                {
                    DataSetErrorLog.ErrorLogRow newRow = dsResults.ErrorLog.NewErrorLogRow();

                    // strInformation goes to ObjectType, strMessage to ObjectName and strMisc to
                    // ErrorMessage. A null key or time makes Convert throw, which ends the loop at
                    // that row through the catch. Null text columns become empty strings through
                    // ToString.
                    newRow["KeyID"] = Convert.ToInt32(dataReader["lngKeyID"]);
                    newRow["Date"] = Convert.ToDateTime(dataReader["dtmTime"]);
                    newRow["UserName"] = dataReader["strUserName"].ToString();
                    newRow["ObjectType"] = dataReader["strInformation"].ToString();
                    newRow["ObjectName"] = dataReader["strMessage"].ToString();
                    newRow["ErrorMessage"] = dataReader["strMisc"].ToString();

                    dsResults.ErrorLog.AddErrorLogRow(newRow);
                }
                dataReader.Close();

            }
            catch (Exception ex)
            {
                // The failure is logged and swallowed, so the rows read so far are still written
                // below.
                Program.WriteError(string.Format("ErrorLogCommon.doXML_WithFilters{0}\r\n SQL = {1}", ex.Message, sSQL));
                if (dataReader != null)
                {
                    dataReader.Close();
                }
            }

            #endregion

            if (dsResults == null)
            {
                return;
            }
            else
            {
                string sCurDir = "";
                sCurDir = Path.GetDirectoryName(
                    Assembly.GetAssembly(typeof(Program)).CodeBase).Remove(0, 6);

                if (Program.sListeningFolder == string.Empty || Program.sListeningFolder == null)
                {
                    Program.sListeningFolder = sCurDir;
                }

                using (FileStream fs = new FileStream(string.Format("{0}{1}.xml", Program.sListeningFolder + "\\", Program.sSharedFileName), FileMode.Create))
                {
                    dsResults.WriteXml(fs, XmlWriteMode.WriteSchema);
                }
                dbConn.Dispose();
                dbCommand.Dispose();
                dsResults.Dispose();
            }

        }

        /// <summary>
        /// Writes the client error log (tblLogError) of every user dated between the start and end
        /// dates in tblSettings to the shared XML file, mapped as doXML_WithFilters maps it, with
        /// the date header of doXML_NoFilter. lngExtendedCheck is not read.
        /// </summary>
        public static void readXML_NoFilter(DataSetStandardReport dsRecords, int lngExtendedCheck)
        {
            DataSetErrorLog dsResults = new DataSetErrorLog();
            OleDbConnection dbConn = new OleDbConnection(db.ConnectionString);
            dbConn.Open();
            OleDbCommand dbCommand = new OleDbCommand("", dbConn);
            // OleDb parameters are positional: the two ? placeholders take values in the order the
            // parameters are added, not by name, so the start date must be added first. .Date
            // drops any time of day.
            dbCommand.Parameters.Add(new OleDbParameter("pStartDate", OleDbType.Date) { Value = Convert.ToDateTime(dsRecords.tblSettings[0].startdate).Date });
            dbCommand.Parameters.Add(new OleDbParameter("pEndDate", OleDbType.Date) { Value = Convert.ToDateTime(dsRecords.tblSettings[0].enddate).Date });
            // Between includes both ends. Because the end bound is midnight of the end date,
            // entries later that day fall outside the range: with an end date of the 10th, an
            // entry at 09:00 on the 10th is not selected.
            OleDbDataReader dataReader = db.getDataReader(dbCommand, "SELECT tblLogError.lngKeyID, tblLogError.dtmTime, tblLogError.strUserName, tblLogError.strInformation, tblLogError.strMessage, tblLogError.strMisc FROM tblLogError WHERE (tblLogError.dtmTime Between ? And ?) ORDER BY lngKeyID");
            while (dataReader.Read())
            {
                DataSetErrorLog.ErrorLogRow newRow = dsResults.ErrorLog.NewErrorLogRow();
                newRow["KeyID"] = Convert.ToInt32(dataReader["lngKeyID"]);
                newRow["Date"] = Convert.ToDateTime(dataReader["dtmTime"]);
                newRow["UserName"] = dataReader["strUserName"].ToString();
                newRow["ObjectType"] = dataReader["strInformation"].ToString();
                newRow["ObjectName"] = dataReader["strMessage"].ToString();
                newRow["ErrorMessage"] = dataReader["strMisc"].ToString();
                dsResults.ErrorLog.AddErrorLogRow(newRow);
            }
            dataReader.Close();
            // The header row is always added here; no try block guards this method, so a missing
            // settings row or a bad date throws to the caller.
            DataSetErrorLog.tblMiscellaneousRow misc = dsResults.tblMiscellaneous.NewtblMiscellaneousRow();
            misc[1] = Convert.ToDateTime(dsRecords.tblSettings[0].startdate);
            misc[2] = Convert.ToDateTime(dsRecords.tblSettings[0].enddate);
            dsResults.tblMiscellaneous.AddtblMiscellaneousRow(misc);
            // This overload writes straight to the path. The folder and file name are used as they
            // stand, with no defaults applied.
            dsResults.WriteXml(string.Format("{0}{1}.xml", Program.sListeningFolder + "\\", Program.sSharedFileName), XmlWriteMode.WriteSchema);
            dbConn.Dispose();
        }

        /// <summary>
        /// Escapes a value for use inside a single-quoted SQL literal by doubling each quote. A
        /// null passes through and string.Format renders it as empty text.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
