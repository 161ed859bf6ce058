/*
 * Builds a DataSetSECAnalyzer report of invoice charges and meter usage for service equipment
 * contracts with invoices dated after a given date. doDataSet opens one Jet connection and lets
 * doSECAnalyzeCurrency fill the currency table first. It then reads the contract meter readings
 * and adds one meters row per reading. Each meter row gets its previous reading from
 * getDataField2, which opens its own connection on every call, and its charge from
 * getInvoiceMeterCharge. All SQL text runs through getDataReader, which overwrites the command
 * text but keeps whatever parameters the command already holds.
 */
using System;
using System.Data.OleDb;

namespace ZenriLia
{
    public class SECAnalyzer
    {
        /// <summary>
        /// The connection always comes from getUserConnectionString: the ConnectionString argument
        /// is overwritten before use, and CompanyName is not read. The dataset is returned only
        /// when every query succeeds; otherwise the exception propagates.
        /// </summary>
        public DataSetSECAnalyzer doDataSet(string ConnectionString, string CompanyName, DateTime invoiceDate)
        {
            string sqlText = "";
            string strInvoiceNumber = "";
            int lngSECID = 0, lngSECMID = 0, lngStartMeter = 0, lngClicksTermValue = 0, lngInvoiceMeterClicks = 0, lngReadingCharged = 0;
            string sLBMR = "";
            DateTime dtmReadingDate = DateTime.Now;
            DataSetSECAnalyzer myDataSetSECAnalyzer = new DataSetSECAnalyzer();
            OleDbConnection dbConnection1 = null;

            try
            {
                ConnectionString = getUserConnectionString();
                dbConnection1 = new OleDbConnection(ConnectionString);
                dbConnection1.Open();
                // The two commands share one connection. dbCommand1 carries the outer invoice-date
                // queries and their open readers. dbCommand2 goes to the per-row lookups, which
                // clear and replace its parameters on each call.
                OleDbCommand dbCommand1 = new OleDbCommand();
                dbCommand1.Connection = dbConnection1;
                OleDbCommand dbCommand2 = new OleDbCommand();
                dbCommand2.Connection = dbConnection1;


                //fill the currency datatable
                doSECAnalyzeCurrency(dbCommand1, dbCommand2, myDataSetSECAnalyzer, invoiceDate);


                //***********************************Do Meter Sqltext
                sqlText = "SELECT tblServiceEquipmentContract.lngSECID, tblServiceEquipmentContractMeter.ysnConsolidated, tblServiceEquipmentContractMeterLBMR.lngSECMID, tblServiceEquipmentContractMeter.lngStartMeterReading, tblServiceEquipmentContractMeterLBMR.lngMeterReading, tblServiceEquipmentContractMeterLBMR.dtmReadingDate,tblServiceEquipmentContractMeterLBMR.strInvoiceNumber, tblServiceEquipment.strSerialNumber, tblServiceEquipmentMeter.strMeterName, tblServiceEquipmentContractMeterConsolidated.strMeterName AS ConMeterName, tblInvoice.dtmDate, tblServiceEquipmentContractMeterIncluded.lngClicksIncludedTerm, tblServiceEquipmentContractMeterIncluded.lngClicksIncludedInterval, tblServiceEquipmentContractMeterConsolidatedIncluded.lngClicksIncludedTerm AS ConClickInclTerm, tblServiceEquipmentContractMeterConsolidatedIncluded.lngClicksIncludedInterval AS ConClickInclInterval ";
                // Each joined row is one stored reading tied to an invoice. The RIGHT JOIN keeps
                // meters that belong to no consolidated group, and the LEFT JOINs keep meters that
                // have no included-clicks record, leaving those columns DBNull.
                sqlText += "FROM (((tblServiceEquipmentContractMeterConsolidated RIGHT JOIN ((tblServiceEquipment INNER JOIN tblServiceEquipmentMeter ON tblServiceEquipment.lngSEID = tblServiceEquipmentMeter.lngSEID) INNER JOIN ((tblServiceEquipmentContract INNER JOIN tblServiceEquipmentContractMeter ON tblServiceEquipmentContract.lngSECID = tblServiceEquipmentContractMeter.lngSECID) INNER JOIN tblServiceEquipmentContractMeterLBMR ON tblServiceEquipmentContractMeter.lngSECMID = tblServiceEquipmentContractMeterLBMR.lngSECMID) ON tblServiceEquipmentMeter.lngSEMID = tblServiceEquipmentContractMeter.lngSEMID) ON tblServiceEquipmentContractMeterConsolidated.lngSECMConID = tblServiceEquipmentContractMeter.lngSECMConID) INNER JOIN tblInvoice ON ";
                sqlText += "tblServiceEquipmentContractMeterLBMR.strInvoiceNumber = tblInvoice.strInvoiceNumber) LEFT JOIN tblServiceEquipmentContractMeterIncluded ON tblServiceEquipmentContractMeter.lngSECMID = tblServiceEquipmentContractMeterIncluded.lngSECMID) LEFT JOIN tblServiceEquipmentContractMeterConsolidatedIncluded ON tblServiceEquipmentContractMeterConsolidated.lngSECMConID = tblServiceEquipmentContractMeterConsolidatedIncluded.lngSECMConID ";
                // A null invoice status counts as not void, so such invoices are included.
                sqlText += "WHERE (((tblServiceEquipmentContract.lngSECID) Is Not Null) AND ((tblInvoice.dtmDate > @pInvoiceDate) AND (tblServiceEquipmentContract.ysnCancelled)=False) AND ((tblInvoice.strStatus) Is Null Or (tblInvoice.strStatus)<>'VOID'))";
                //**************************************

                OleDbDataReader dr;
                // OleDb binds parameters by position, not by name. dbCommand1 already holds the
                // same date parameter added by doSECAnalyzeCurrency, so the first parameter in the
                // collection, which has this same invoiceDate value, is the one bound to the
                // marker.
                OleDbParameter pSECInvoiceDateText = new OleDbParameter("pInvoiceDate", OleDbType.Date) { Value = invoiceDate };
                dbCommand1.Parameters.Add(pSECInvoiceDateText);

                dr = getDataReader(dbCommand1, sqlText);
                while (dr.Read())
                {
                    // These three values are reset on each pass so a row without an allowance
                    // record does not inherit the previous row's included clicks or usage.
                    lngClicksTermValue = 0;
                    sLBMR = "";
                    lngInvoiceMeterClicks = 0;
                    // Convert.ToInt32 and Convert.ToDateTime throw on DBNull, so a reading missing
                    // its id, date, start meter or reading value stops the whole report.
                    lngSECMID = Convert.ToInt32(dr["lngSECMID"]);
                    lngSECID = Convert.ToInt32(dr["lngSECID"]);
                    strInvoiceNumber = dr["strInvoiceNumber"].ToString();
                    dtmReadingDate = Convert.ToDateTime(dr["dtmReadingDate"]);
                    lngStartMeter = Convert.ToInt32(dr["lngStartMeterReading"]);
                    lngReadingCharged = Convert.ToInt32(dr["lngMeterReading"]);
                    //Check if its consolidated
                    if (!Convert.ToBoolean(dr["ysnConsolidated"]))
                    {
                        // The term allowance takes precedence over the interval one; if both are
                        // zero or below, or the record is missing (DBNull), the included clicks
                        // stay 0.
                        if ((dr["lngClicksIncludedTerm"] as int? ?? 0) > 0)
                            lngClicksTermValue = Convert.ToInt32(dr["lngClicksIncludedTerm"]);
                        else if ((dr["lngClicksIncludedInterval"] as int? ?? 0) > 0)
                            lngClicksTermValue = Convert.ToInt32(dr["lngClicksIncludedInterval"]);
                    }
                    else
                    {
                        // Consolidated meters take their allowance from the consolidated group's
                        // record instead of their own, in the same term-before-interval order.
                        if ((dr["ConClickInclTerm"] as int? ?? 0) > 0)
                            lngClicksTermValue = Convert.ToInt32(dr["ConClickInclTerm"]);
                        else if ((dr["ConClickInclInterval"] as int? ?? 0) > 0)
                            lngClicksTermValue = Convert.ToInt32(dr["ConClickInclInterval"]);
                    }


                    DataSetSECAnalyzer.tblSECAnalyzeMetersRow MetersRow = myDataSetSECAnalyzer.tblSECAnalyzeMeters.NewtblSECAnalyzeMetersRow();
                    MetersRow["ContractID"] = lngSECID;
                    // The row's InvoiceDate is the invoice's date; the reading's own date is used
                    // only to find earlier readings.
                    MetersRow["InvoiceDate"] = Convert.ToDateTime(dr["dtmDate"]);
                    MetersRow["InvoiceNumber"] = strInvoiceNumber;
                    MetersRow["SerialNumber"] = dr["strSerialNumber"].ToString();
                    // For a meter outside any consolidated group this column is DBNull, and
                    // ToString turns it into an empty string.
                    MetersRow["ConMeterName"] = dr["ConMeterName"].ToString();
                    MetersRow["MeterName"] = dr["strMeterName"].ToString();
                    MetersRow["StartMeterReading"] = lngStartMeter;
                    MetersRow["ClicksIncluded"] = lngClicksTermValue;
                    MetersRow["InvoiceActualReading"] = lngReadingCharged;
                    // The previous reading is the highest one stored for the same contract meter
                    // before this reading's date.
                    sqlText = "SELECT Max(tblServiceEquipmentContractMeterLBMR.lngMeterReading) AS LBMR ";
                    sqlText += "FROM tblServiceEquipmentContractMeterLBMR ";
                    // The date is written into a Jet #...# literal as yyyy-MM-dd HH:mm:ss, so the
                    // comparison does not depend on regional settings. The Max covers only
                    // readings strictly earlier than this one.
                    sqlText += string.Format("WHERE (((tblServiceEquipmentContractMeterLBMR.lngSECMID)={0}) AND ((tblServiceEquipmentContractMeterLBMR.dtmReadingDate)<#{1}#))", lngSECMID, dtmReadingDate.ToString("yyyy-MM-dd HH:mm:ss"));
                    // A Max over no rows still returns one row holding Null, and getDataField2
                    // turns that into an empty string through DBNull.ToString. So "" means no
                    // earlier reading exists.
                    sLBMR = getDataField2(sqlText);
                    if (sLBMR != "")
                    {
                        // Example: an earlier reading of 12000 with 500 included clicks gives a
                        // limit of 12500.
                        MetersRow["ClicksIncludedLimit"] = (Convert.ToInt32(sLBMR) + lngClicksTermValue);
                    }
                    else
                    {
                        // Without an earlier reading, the start meter is the base: a start of 3000
                        // with 500 included gives 3500. Setting sLBMR to "0" selects the
                        // start-meter branch below.
                        sLBMR = "0";
                        MetersRow["ClicksIncludedLimit"] = (lngStartMeter + lngClicksTermValue);
                    }

                    // Usage is this reading minus the base chosen above: 12800 − 12000 = 800
                    // clicks, or 3400 − 3000 = 400 counted from the start meter. A stored earlier
                    // reading of exactly 0 also takes the start-meter branch.
                    if (sLBMR != "0")
                        lngInvoiceMeterClicks = (lngReadingCharged - Convert.ToInt32(sLBMR));
                    else
                        lngInvoiceMeterClicks = (lngReadingCharged - lngStartMeter);
                    MetersRow["InvoiceUsageClicks"] = lngInvoiceMeterClicks;
                    // The charge is the first meter billing amount of the invoice, so every
                    // reading on the same invoice shows the same total. The call replaces
                    // dbCommand2's parameters.
                    MetersRow["TotalMeterCharge"] = getInvoiceMeterCharge(strInvoiceNumber, dbCommand2);
                    myDataSetSECAnalyzer.tblSECAnalyzeMeters.AddtblSECAnalyzeMetersRow(MetersRow);
                }
                dr.Close();
                dr.Dispose();
                dbCommand1.Dispose();
                dbCommand2.Dispose();
            }
            finally
            {
                // An error reaches the caller instead of a partly filled dataset; the connection
                // is closed either way.
                dbConnection1?.Close();
            }

            return myDataSetSECAnalyzer;
        }

        /// <summary>
        /// Adds one currency row per non-void invoice of type PB that is linked to a contract and
        /// dated after InvoiceDate. Each row pairs the invoice's meter charge with its contract
        /// billing amount. The date parameter stays on dbCommand after return.
        /// </summary>
        private static void doSECAnalyzeCurrency(OleDbCommand dbCommand, OleDbCommand dbCommand2, DataSetSECAnalyzer ds, DateTime InvoiceDate)
        {

            string sqlText = "";
            string strInvoiceNumber = "";
            OleDbDataReader dr = null;
            OleDbDataReader dr_ref = null;
            double dotherAmount = 0, dtotalChargeAmount = 0;

            try
            {
                sqlText = "SELECT tblInvoice.strInvoiceNumber, tblInvoice.dtmDate, tblInvoice.lngSECID, tblInvoice.strStatus FROM tblInvoice ";
                sqlText += "WHERE (((tblInvoice.lngSECID) Is Not Null) AND ((tblInvoice.strStatus) Is Null Or (tblInvoice.strStatus)<>'VOID') AND ((tblInvoice.strType)='PB') AND ((tblInvoice.dtmDate) > @pInvoiceDate))";


                OleDbParameter pSECInvoiceDateText = new OleDbParameter("pInvoiceDate", OleDbType.Date) { Value = InvoiceDate };
                dbCommand.Parameters.Add(pSECInvoiceDateText);


                // The outer reader stays open on dbCommand while dbCommand2 runs two lookups for
                // each invoice.
                dr = getDataReader(dbCommand, sqlText);
                while (dr.Read())
                {

                    dotherAmount = 0;
                    dtotalChargeAmount = 0;
                    strInvoiceNumber = dr["strInvoiceNumber"].ToString();

                    // This lookup clears dbCommand2's parameters, and the other-billing query
                    // below clears them again before adding its own.
                    dtotalChargeAmount = getInvoiceMeterCharge(strInvoiceNumber, dbCommand2);

                    //other billing
                    sqlText = "SELECT tblServiceEquipmentContractBilling.dblAmount FROM tblServiceEquipmentContractBilling ";
                    sqlText += "WHERE (((tblServiceEquipmentContractBilling.strInvoiceNumber)=@pInvoiceNumber))";

                    dbCommand2.Parameters.Clear();
                    dbCommand2.Parameters.Add(new OleDbParameter("pInvoiceNumber", OleDbType.VarWChar) { Value = strInvoiceNumber });

                    dr_ref = getDataReader(dbCommand2, sqlText);
                    // HasRows reports whether the result has any row, and only the first row's
                    // amount is read. So an invoice with several contract billing rows yields the
                    // first one's amount.
                    dr_ref.Read();
                    if (dr_ref.HasRows)
                    {
                        dotherAmount = Convert.ToDouble(dr_ref["dblAmount"]);
                    }
                    else
                    {
                        dotherAmount = 0;
                    }
                    dr_ref.Close();

                    DataSetSECAnalyzer.tblSECAnalyzeCurrencyRow CurrencyRow = ds.tblSECAnalyzeCurrency.NewtblSECAnalyzeCurrencyRow();
                    CurrencyRow["ContractID"] = Convert.ToInt32(dr["lngSECID"]);
                    CurrencyRow["InvoiceDate"] = Convert.ToDateTime(dr["dtmDate"]);
                    CurrencyRow["InvoiceNumber"] = strInvoiceNumber;
                    // TotalPeriodCharge is the contract billing amount and TotalMeterCharge the
                    // meter billing amount; each is 0 when the invoice has no such row.
                    CurrencyRow["TotalPeriodCharge"] = dotherAmount;
                    CurrencyRow["TotalMeterCharge"] = dtotalChargeAmount;
                    ds.tblSECAnalyzeCurrency.AddtblSECAnalyzeCurrencyRow(CurrencyRow);
                }
                dr.Close();
            }
            catch (Exception)
            {
                // The outer reader is closed, and the bare throw rethrows with the original stack
                // trace kept.
                dr?.Close();
                throw;
            }

        }

        /// <summary>
        /// Returns the amount on the first meter billing row for the invoice, or 0 when there is
        /// none. The command's parameters are replaced, so the caller must not
        /// rely on them afterwards.
        /// </summary>
        private static double getInvoiceMeterCharge(string sInvoiceNumber, OleDbCommand dbCommand)
        {
            string sqlText = "";
            OleDbDataReader dr = null;
            double dMeterAmount = 0;

            try
            {
                sqlText = "SELECT tblServiceEquipmentContractMeterBilling.dblAmount FROM tblServiceEquipmentContractMeterBilling ";
                sqlText += "WHERE (((tblServiceEquipmentContractMeterBilling.strInvoiceNumber)=@pInvoiceNumber))";

                // Clearing is needed because the same command is reused for every invoice. Without
                // it, the new parameter would be appended after the old one, and positional
                // binding would still use the previous invoice number.
                dbCommand.Parameters.Clear();
                dbCommand.Parameters.Add(new OleDbParameter("pInvoiceNumber", OleDbType.VarWChar) { Value = sInvoiceNumber });

                dr = getDataReader(dbCommand, sqlText);
                dr.Read();
                if (dr.HasRows)
                {
                    dMeterAmount = Convert.ToDouble(dr["dblAmount"]);
                }
                else
                {
                    dMeterAmount = 0;
                }
                dr.Close();
                return dMeterAmount;
            }
            catch (Exception)
            {
                dr?.Close();
                throw;
            }

        }
        

        /// <summary>
        /// Builds a Jet 4.0 connection string from the back-end database path stored in the BEPATH
        /// value under an HKLM key. A missing key makes OpenSubKey return null and a missing value
        /// makes GetValue return null; either case ends in a NullReferenceException.
        /// </summary>
        public static string getUserConnectionString()
        {
            string enginepath = "";
            string systemdb = "";
            Microsoft.Win32.RegistryKey regKey;
            regKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Melmeza\Miracle Service\Startup");
            enginepath = regKey.GetValue("BEPATH").ToString();
            // The workgroup system database is mo.mda in the back-end file's folder: BEPATH
            // X:\folder\backend.mdb gives X:\folder\mo.mda.
            systemdb = System.IO.Path.GetDirectoryName(enginepath) + @"\mo.mda";
            return string.Format("Provider=Microsoft.Jet.OLEDB.4.0;Data Source={0};Jet OLEDB:System database={1};User ID=SYSCOMMON;Password=<password>", enginepath, systemdb);
        }

        /// <summary>
        /// Sets the command text and executes it with whatever parameters the command already
        /// holds. Any failure is rethrown as a plain Exception whose message starts with
        /// "db.getDataReader(): "; the original exception type and stack trace are not carried
        /// along.
        /// </summary>
        public static OleDbDataReader getDataReader(OleDbCommand cmd, string sqlText)
        {
            try
            {
                // Returns a datareader that is based on a sql string provided as a parameter.
                cmd.CommandText = sqlText;
                return cmd.ExecuteReader();
            }
            catch (Exception ex)
            {
                throw new Exception("db.getDataReader(): " + ex.Message);
            }
        }

        /// <summary>
        /// Runs the SQL on a new connection of its own and returns the first column of the first
        /// row as text. It returns "" when there is no row or the value is Null.
        /// </summary>
        public static string getDataField2(string sqlText)
        {
            // This returns the first value in the first column of the data returned by a sql statement
            // Ideally...the sql statement should return only one field.

            string result = "";
            OleDbConnection dbConnection1 = new OleDbConnection(getUserConnectionString());
            dbConnection1.Open();
            OleDbCommand dbCommand1 = new OleDbCommand();
            dbCommand1.Connection = dbConnection1;


            OleDbDataReader dr = null;

            try
            {
                dr = getDataReader(dbCommand1, sqlText);

                dr.Read();
                if (dr.HasRows)
                {
                    result = System.Convert.ToString(dr.GetValue(0).ToString());
                }

                dr.Close();
                dr.Dispose();

                dbCommand1.Dispose();


                dbConnection1.Dispose();


                return result;
            }

            catch (Exception ex)
            {
                // The message ends up with two prefixes, this one and the one added by
                // getDataReader.
                throw new Exception(String.Format("db.getDataField2(): {0}", ex.Message));
            }
        }
        
    }
}
