/*
 * Builds a weight-kit dataset for the records chosen in a standard-report dataset and writes it,
 * with its schema, to an XML file. doXML_withFilter runs one query per record key over a single
 * open connection and copies each result row into the typed table. It then adds a row carrying the
 * aging, start and end dates from the report settings. The file path comes from static Program
 * settings, which are filled with defaults when empty.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.IO;
using System.Reflection;
using System.Data;
using System.Data.SqlClient;

namespace ZenriLia
{
    class WeightKitCommon
    {
        public static void doXML_withFilter(int lngDateRangeField, 
                                                    DataSetStandardReport dsRecords,
                                                    int lngExtendedCheck,
                                                    string sFunctionName)
        {

            string strSQL = "";
            string strDelim = "'";
            long lngKeyID = 0;
            DataSetWeightKits ds = new DataSetWeightKits();
            OleDbConnection cnn = new OleDbConnection(db.ConnectionString);
            cnn.Open();
            OleDbCommand dbCommand = new OleDbCommand();
            dbCommand.Connection = cnn;
            OleDbDataReader dbRDReader = null;

            for (int i = 0; i < dsRecords.tblRecords.Count; i++)
            {
                try
                {
                    // Each record's sLinkID must parse as a long, and it goes into the query as a
                    // bare number.
                    lngKeyID = long.Parse(dsRecords.tblRecords[i].sLinkID.ToString());
                    strSQL = "SELECT tblWeightKits.strKitNumber, tblWeightKits.strNISTNumber, tblWeightKits.ysnActive, tblWeightKits.dtmCalibration, tblWeightKits.dtmCalibrationDue, tblWeightKits.memDescription, tblWeightKits.strWeightClass, tblWeightKitUOM.sUnitOfMeasure, tblWeightKits.dWeightAmount, tblWeightKits.dHeaviestWeight, tblWeightKits.dTestWeightTolearance FROM tblWeightKits INNER JOIN tblWeightKitUOM ON tblWeightKits.lWeightKitUOM = tblWeightKitUOM.lngID ";
                    strSQL += string.Format("WHERE tblWeightKits.lngID = {0}", lngKeyID);
                    dbRDReader = db.getDataReader(dbCommand, strSQL);
                    while (dbRDReader.Read())
                    {
                        DataSetWeightKits.tblWeightKitsRow dtableRow = ds.tblWeightKits.NewtblWeightKitsRow();

                        // Columns are copied by position, so the SELECT list must stay in the same
                        // order as the typed table's columns.
                        for (int iCounter = 0; iCounter < dbRDReader.FieldCount; iCounter++)
                        {
                            dtableRow[iCounter] = dbRDReader.GetValue(iCounter);
                        }
                        ds.tblWeightKits.AddtblWeightKitsRow(dtableRow);
                    }
                    // The reader is closed before the next key so the shared command's connection
                    // can open another one.
                    dbRDReader.Close();
                }
                catch (ConstraintException)
                {
                    // A row that the typed table rejects under its constraints is skipped without
                    // logging; any other failure is logged together with the SQL, and in both
                    // cases the loop goes on to the next key.
                    if (dbRDReader != null)
                        dbRDReader.Close();
                    continue;
                }
                catch (Exception er)
                {
                    Program.WriteError(String.Format("WeightKitsXML.doXML_withFilter{0}\r\n SQL = {1}", er.Message, strSQL));
                    if (dbRDReader != null)
                        dbRDReader.Close();
                }
            }

            // Only the first settings row is used, and each date goes into position 0, 1 or 2 only
            // when its text is non-empty.
            if (dsRecords.tblSettings.Rows.Count > 0)
            {
                //Add Aging Date and the date range to the dataset
                DataSetWeightKits.tblMiscellaneousRow dtableMiscellaneousRow = ds.tblMiscellaneous.NewtblMiscellaneousRow();
                if (!string.IsNullOrEmpty(dsRecords.tblSettings[0].agingdate))
                {
                    dtableMiscellaneousRow[0] = Convert.ToDateTime(dsRecords.tblSettings[0].agingdate);
                }
                if (!string.IsNullOrEmpty(dsRecords.tblSettings[0].startdate))
                {
                    dtableMiscellaneousRow[1] = Convert.ToDateTime(dsRecords.tblSettings[0].startdate);
                }
                if (!string.IsNullOrEmpty(dsRecords.tblSettings[0].enddate))
                {
                    dtableMiscellaneousRow[2] = Convert.ToDateTime(dsRecords.tblSettings[0].enddate);
                }
                ds.tblMiscellaneous.AddtblMiscellaneousRow(dtableMiscellaneousRow);
            }

            if (ds != null)
            {
                // The default folder is the directory of the assembly's CodeBase URI with its
                // first six characters removed, and it is used only when no listening folder is
                // set.
                string sDataFolder = Path.GetDirectoryName(System.Reflection.Assembly.GetAssembly(typeof(Program)).CodeBase).Remove(0, 6);

                if (Program.sListeningFolder == string.Empty || Program.sListeningFolder == null)
                {
                    Program.sListeningFolder = sDataFolder;
                }

                // An empty file name and dashboardInventory are both replaced by dashboardService.
                if (Program.sSharedFileName == string.Empty || Program.sSharedFileName == null || Program.sSharedFileName == "dashboardInventory")
                {
                    Program.sSharedFileName = "dashboardService";
                }

                // FileMode.Create overwrites any earlier file of the same name.
                using (FileStream fs = new FileStream(string.Format("{0}{1}.xml", Program.sListeningFolder + "\\", Program.sSharedFileName), FileMode.Create))
                {
                    ds.WriteXml(fs, XmlWriteMode.WriteSchema);
                }
                cnn.Dispose();
                dbCommand.Dispose();
                ds.Dispose();
            }
        }

       
    }
}
