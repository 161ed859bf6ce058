/*
 * Builds report data for equipment dashboards. For each record in a DataSetStandardReport, the
 * three public doXML methods query equipment, meter, contract, invoice, task and customer rows
 * through OleDb commands and copy them into one DataSetEquipment. They then write that data set,
 * with its schema, to an XML file in Program.sListeningFolder. doXML_withFilter branches on the
 * sFunctionName text (READ, SE_SEC_, SE_SEC_AOS, SE_SEC_YIELD, SE_CPC_, SE_SEC_CPC) to choose
 * which tables it fills and which totals it computes; doXML_ALLSEC_withFilter adds each unit's
 * active contracts; doXML_MEAN_withFilter starts from service task IDs. All three take the date
 * range and labour burden from the first tblSettings row, handle errors per record and call
 * checkForSEC to set UnderContract.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Windows.Forms;
using System.Reflection;

namespace ZenriLia
{
    /// <summary>
    /// Holds only static members and one constant, so each doXML call opens its own connection and
    /// builds its own data set; nothing is kept between calls except the Program fields set at the
    /// end of each method.
    /// </summary>
    class EquipmentCommon
    {
        /// <summary>
        /// Database type for which date literals in the generated SQL are wrapped in # rather than
        /// in single quotes.
        /// </summary>
        private const int DB_TYPE_ACCESS = 1;

        /// <summary>
        /// Walks every record, taking sLinkID as the service equipment ID, and gathers rows into a
        /// new DataSetEquipment. Later records reuse rows already cached in that set, and the
        /// finished set is written out as XML. Each record runs inside its own try block, so a
        /// failure ends only that record: constraint violations are dropped without logging, and
        /// other exceptions are logged with the last SQL text before the loop moves on.
        /// </summary>
        public static void doXML_withFilter(int lngStatusType, DataSetStandardReport dsRecords, int lngExtendedCheck, string sFunctionName)
        {
            // SQLstring holds the most recent main query text, so the catch blocks can log the
            // statement that was being built or run when the failure happened.
            String SQLstring = "";
            String SQLstring2 = "";
            long iSECID = 0;
            long iSEID = 0;
            long lngMCMNID = 0;
            string CustomerId = "";
            string strCustID = "";
            string sMeterName = "";
            long lngTotalMeterYield = 0;
            long lngTotalMeterUsage = 0;
            // dblTotalOverage and dblTotalBilling are reset at the top of each record and built up
            // by the SE_SEC_AOS and SE_SEC_YIELD branches, so their values never carry from one
            // unit to the next.
            double dblTotalOverage = 0;
            double dblTotalBilling = 0;
            long lngVol = 0;
            long lngMinVol = 0;
            long lngMaxVol = 0;
            long lngMeterID = 0;
            string strTemp = "";
            string lngString = "";
            string strLabor = "";
            string strContractID = "";
            long lngTotalVolume = 0;
            string strSQLSpecial = "";

            // Every date literal in the queries below is wrapped in this character, giving
            // #yyyy-MM-dd# for the DB_TYPE_ACCESS type and 'yyyy-MM-dd' otherwise.
            if (db.iDatabaseType == DB_TYPE_ACCESS)
                strSQLSpecial = "#";
            else
                strSQLSpecial = "'";

            // One data set collects the rows of every record. The cache checks below (Select on
            // lngSEID, CustomerID, lngSECID and lngSEMID) depend on it lasting for the whole loop.
            DataSetEquipment dsEquip = new DataSetEquipment();
            OleDbConnection cn = new OleDbConnection(db.ConnectionString);
            cn.Open();

            OleDbCommand cmd = new OleDbCommand();
            cmd.Connection = cn;

            // A second command on the same connection lets the nested contract-meter and reading
            // queries run on cmd2 while the reader from cmd is still open.
            OleDbCommand cmd2 = new OleDbCommand();
            cmd2.Connection = cn;

            OleDbDataReader dr = null;
            OleDbDataReader dr2 = null;
            int iDecimals = 0;

            // Number of decimal places used by the Math.Round calls in the AOS and CPC branches. A
            // non-numeric value throws here, before the loop, and aborts the whole call.
            iDecimals = Convert.ToInt32(db.getDataField2("SELECT intCPCDecimals FROM tblOptions"));

            db.getCustomers_FieldList();

            for (int rec = 0; rec < dsRecords.tblRecords.Count; rec++)
            {
                try
                {
                    dblTotalBilling = 0;
                    dblTotalOverage = 0;
                    // sLinkID must parse as a long. Otherwise the FormatException goes to the
                    // outer handler, which logs it and moves on to the next record.
                    iSEID = long.Parse(dsRecords.tblRecords[rec].sLinkID.ToString());
                    db.getSE_FieldList();

                    try
                    {
                        // A unit that already has a CPC totals row was fully processed by an
                        // earlier record. This continue jumps straight to the next record,
                        // skipping every later section for the repeat, not just the rest of the
                        // inner block.
                        DataRow[] SE = dsEquip.tblCPCTotals.Select(String.Format("lngSEID={0}", iSEID));
                        if (SE.Length != 0) continue;

                        // READ reports add no tblCPCTotals row, so they also skip a unit already
                        // in tblServiceEquipment; otherwise its meter rows would be added a second
                        // time.
                        if (sFunctionName.Contains("READ"))
                        {
                            DataRow[] SE2 = dsEquip.tblServiceEquipment.Select(String.Format("lngSEID={0}", iSEID));
                            if (SE2.Length != 0) continue;
                        }

                        // The SE field list comes first so its columns line up with the leading
                        // columns of tblServiceEquipment, and the three model columns fill the
                        // positions after it.
                        SQLstring = string.Format("SELECT {0}, tblMCMN.strModelClass, tblMCMN.strModelNumber, tblMCMN.strManufacturer ", db.tblSE_FieldList);
                        SQLstring += "FROM tblMCMN INNER JOIN tblServiceEquipment ON tblMCMN.lngMCMNID = tblServiceEquipment.lngMCMNID ";
                        SQLstring += String.Format("WHERE (((tblServiceEquipment.lngSEID)={0}))", iSEID);

                        dr = db.getDataReader(cmd, SQLstring);
                        // Read moves to the single expected row, and HasRows then tells whether
                        // the unit exists. A missing unit adds no equipment row.
                        dr.Read();
                        if (dr.HasRows)
                        {
                            strCustID = dr["strCustomerID"].ToString();

                            DataSetEquipment.tblServiceEquipmentRow myRow = dsEquip.tblServiceEquipment.NewtblServiceEquipmentRow();
                            // Values are copied by ordinal, so the typed table's column order must
                            // match the SELECT order. A mismatch puts values into the wrong
                            // columns or throws on type conversion.
                            for (int i = 0; i < dr.FieldCount; i++)
                            {
                                myRow[i] = dr.GetValue(i);
                            }
                            // UnderContract is set by name after the ordinal copy. Its value comes
                            // from checkForSEC, which looks for an active contract on the unit
                            // either directly or as an accessory.
                            myRow["UnderContract"] = checkForSEC(dr["lngSEID"].ToString());
                            dsEquip.tblServiceEquipment.AddtblServiceEquipmentRow(myRow);
                        }
                        dr.Close();

                        if (sFunctionName.Contains("READ"))
                        {
                            // Produces one row per meter. Min and Max are taken separately over
                            // readings and over dates, so FirstReading and FirstReadingDate need
                            // not come from the same reading. For readings 1200 on one day and
                            // 1850 on a later day, intMeterReading becomes 1200 and
                            // intEndMeterReading becomes 1850.
                            SQLstring = "SELECT tblServiceEquipmentMeter.lngSEMID, Min(tblServiceEquipmentMeter.strMeterLocation) AS MeterLocation, Min(tblServiceEquipmentMeter.strMeterName) AS MeterName, Min(tblServiceEquipmentMeterReading.lngMeterReading) AS FirstReading, Max(tblServiceEquipmentMeterReading.lngMeterReading) AS EndReading, Max(tblServiceEquipmentMeterReading.dtmReadingDate) AS EndReadingDate, Min(tblServiceEquipmentMeterReading.dtmReadingDate) AS FirstReadingDate ";
                            SQLstring += "FROM tblServiceEquipmentMeter INNER JOIN tblServiceEquipmentMeterReading ON tblServiceEquipmentMeter.lngSEMID = tblServiceEquipmentMeterReading.lngSEMID ";
                            // In this format, {0} is the date delimiter, {1} and {2} are the start
                            // and end dates as yyyy-MM-dd, and {3} is the unit ID. Between
                            // includes both end dates.
                            SQLstring += String.Format("WHERE (((tblServiceEquipmentMeter.lngSEID)={3}) AND ((tblServiceEquipmentMeterReading.dtmReadingDate) Between {0}{1}{0} And {0}{2}{0})) GROUP BY tblServiceEquipmentMeter.lngSEMID ORDER BY tblServiceEquipmentMeter.lngSEMID ",
                                strSQLSpecial, Convert.ToDateTime(dsRecords.tblSettings[0].startdate).ToString("yyyy-MM-dd"),
                                Convert.ToDateTime(dsRecords.tblSettings[0].enddate).ToString("yyyy-MM-dd"), iSEID);
                            dr = db.getDataReader(cmd, SQLstring);
                            while (dr.Read())
                            {
                                DataSetEquipment.tblServiceEquipmentMeterRow myRow2 = dsEquip.tblServiceEquipmentMeter.NewtblServiceEquipmentMeterRow();

                                myRow2["lngSEMID"] = Convert.ToInt32(dr["lngSEMID"]);
                                myRow2["lngSEID"] = iSEID;
                                myRow2["strMeterLocation"] = dr["MeterLocation"].ToString();
                                myRow2["strMeterName"] = dr["MeterName"].ToString();
                                myRow2["intMeterReading"] = Convert.ToInt32(dr["FirstReading"]);
                                myRow2["dtmMeterReadingDate"] = Convert.ToDateTime(dr["FirstReadingDate"]);
                                myRow2["intEndMeterReading"] = Convert.ToInt32(dr["EndReading"]);
                                myRow2["dtmEndMeterReadingDate"] = Convert.ToDateTime(dr["EndReadingDate"]);
                                dsEquip.tblServiceEquipmentMeter.AddtblServiceEquipmentMeterRow(myRow2);
                            }
                            dr.Close();
                        }

                        // Customers are cached by CustomerID, so a customer shared by several
                        // units is queried only once. Doubling the quotes keeps an apostrophe in
                        // the ID from ending the SQL literal.
                        DataRow[] CompanyName = dsEquip.tblCustomers.Select(String.Format("CustomerID= '{0}'", strCustID));
                        if (CompanyName.Length == 0)
                        {
                            SQLstring = string.Format("SELECT {0} FROM tblCustomers WHERE (((tblCustomers.CustomerID)='{1}'))", db.tblCustomers_FieldList, strCustID.Replace("'", "''"));
                            dr = db.getDataReader(cmd, SQLstring);
                            dr.Read();
                            if (dr.HasRows)
                            {
                                DataSetEquipment.tblCustomersRow myRow4 = dsEquip.tblCustomers.NewtblCustomersRow();
                                for (int i = 0; i < dr.FieldCount; i++)
                                {
                                    myRow4[i] = dr.GetValue(i);
                                }
                                dsEquip.tblCustomers.AddtblCustomersRow(myRow4);
                            }
                            dr.Close();
                        }
                    }
                    catch (Exception ex)
                    {
                        // Failures in the unit, meter or customer lookups are logged here, and the
                        // record then continues into the contract and CPC sections below.
                        Program.WriteError(String.Format("EquipmentCommon.doXML{0}\r\n SQL = {1}", ex.Message, SQLstring));
                        dr.Close();
                    }

                    #region SEC Reports Info
                    // SE_SEC_ records carry three IDs: sExtra is the contract ID, sExtra2 is the
                    // model ID stored in tblSESEC, and sLinkID is the unit ID, parsed again here.
                    if (sFunctionName.StartsWith("SE_SEC_"))
                    {
                        db.getSEC_FieldList();
                        iSECID = long.Parse(dsRecords.tblRecords[rec].sExtra.ToString());
                        lngMCMNID = long.Parse(dsRecords.tblRecords[rec].sExtra2.ToString());
                        iSEID = long.Parse(dsRecords.tblRecords[rec].sLinkID.ToString());

                        SQLstring = string.Format("SELECT {0} FROM tblServiceEquipmentContract ",db.tblSEC_FieldList);
                        SQLstring += String.Format("WHERE (((tblServiceEquipmentContract.lngSECID)={0}))", iSECID);
                        dr = db.getDataReader(cmd, SQLstring);
                        dr.Read();
                        if (dr.HasRows)  //Fill the Contract datatable
                        {
                            CustomerId = dr["strCustomerID"].ToString();
                            strContractID = dr["strContractID"].ToString();

                            // The contract row is added once per lngSECID, detected through
                            // tblSESEC, while a tblSESEC link row is added for every record. Two
                            // units on one contract therefore give one contract row and two link
                            // rows.
                            DataRow[] SECRow = dsEquip.tblSESEC.Select(String.Format("lngSECID= {0}", iSECID));
                            if (SECRow.Length == 0)
                            {
                                DataSetEquipment.tblServiceEquipmentContractRow myRow = dsEquip.tblServiceEquipmentContract.NewtblServiceEquipmentContractRow();
                                for (int i = 0; i < dr.FieldCount; i++)
                                {
                                    myRow[i] = dr.GetValue(i);
                                }

                                dsEquip.tblServiceEquipmentContract.AddtblServiceEquipmentContractRow(myRow);
                            }
                            DataSetEquipment.tblSESECRow myRow2 = dsEquip.tblSESEC.NewtblSESECRow();
                            myRow2["lngSECID"] = iSECID;
                            myRow2["lngSEID"] = iSEID;
                            myRow2["lngMCMNID"] = lngMCMNID;
                            // Only the AOS report stores this unit's renewal increase on this
                            // contract, placing it in dblMiscAmount of the link row.
                            if (sFunctionName.Equals("SE_SEC_AOS"))
                            {
                                myRow2["dblMiscAmount"] = db.getSESECValue(iSEID, iSECID, "dblRenewalIncrease");
                            }
                            dsEquip.tblSESEC.AddtblSESECRow(myRow2);

                            // Selects the contract meters of this contract that belong to this
                            // unit, each joined to its included-clicks row. It runs on cmd2
                            // because dr, opened on cmd, stays open until after this loop.
                            SQLstring = string.Format("SELECT tblServiceEquipmentContractMeter.lngSECMID, tblServiceEquipmentContractMeter.lngSEMID, tblServiceEquipmentContractMeter.lngSECID, tblServiceEquipmentContractMeter.ysnConsolidated, tblServiceEquipmentContractMeter.lngSECMConID, tblServiceEquipmentContractMeter.intNumDaysCallBuffer, tblServiceEquipmentContractMeter.lngStartMeterReading, tblServiceEquipmentContractMeter.dblYieldWarningPercentage, tblServiceEquipmentContractMeter.lngAlertDays, tblServiceEquipmentContractMeter.dblOverage, tblServiceEquipmentContractMeter.dblAutoIncrease, tblServiceEquipmentContractMeter.dblRenewalIncrease, tblServiceEquipmentMeter.strMeterName, tblServiceEquipmentContractMeterIncluded.lngClicksIncludedInterval, tblServiceEquipmentMeter.lngSEID FROM tblServiceEquipmentMeter INNER JOIN (tblServiceEquipmentContractMeter INNER JOIN tblServiceEquipmentContractMeterIncluded ON tblServiceEquipmentContractMeter.lngSECMID = tblServiceEquipmentContractMeterIncluded.lngSECMID) ON tblServiceEquipmentMeter.lngSEMID = tblServiceEquipmentContractMeter.lngSEMID WHERE (((tblServiceEquipmentContractMeter.lngSECID)={0}) AND ((tblServiceEquipmentMeter.lngSEID)={1}))", iSECID, iSEID);
                            dr2 = db.getDataReader(cmd2, SQLstring);
                            while (dr2.Read())
                            {
                                DataSetEquipment.tblServiceEquipmentContractMeterRow myRow3 = dsEquip.tblServiceEquipmentContractMeter.NewtblServiceEquipmentContractMeterRow();
                                for (int i = 0; i < dr2.FieldCount; i++)
                                {
                                    myRow3[i] = dr2.GetValue(i);
                                }
                                dsEquip.tblServiceEquipmentContractMeter.AddtblServiceEquipmentContractMeterRow(myRow3);
                            }
                        }
                        dr2.Close();
                        dr.Close();

                        // The customer here is the one named on the contract row, and the customer
                        // cache is checked against it.
                        DataRow[] CompanyName = dsEquip.tblCustomers.Select(String.Format("CustomerID= '{0}'", CustomerId));
                        if (CompanyName.Length == 0)
                        {
                            SQLstring = string.Format("SELECT {0} FROM tblCustomers WHERE (((tblCustomers.CustomerID)='{1}'))", db.tblCustomers_FieldList, strCustID.Replace("'", "''"));
                            dr = db.getDataReader(cmd, SQLstring);
                            dr.Read();
                            if (dr.HasRows)
                            {
                                DataSetEquipment.tblCustomersRow myRow4 = dsEquip.tblCustomers.NewtblCustomersRow();
                                for (int i = 0; i < dr.FieldCount; i++)
                                {
                                    myRow4[i] = dr.GetValue(i);
                                }
                                dsEquip.tblCustomers.AddtblCustomersRow(myRow4);
                            }
                            dr.Close();
                        }

                        #region AreaOfService Report Data
                        // Contract-level AOS figures are built once per contract. Later units on
                        // the same contract find the tblContractMisc row already present and skip
                        // these queries.
                        if (sFunctionName.Equals("SE_SEC_AOS"))
                        {
                            DataRow[] ContractMiscs = dsEquip.tblContractMisc.Select(String.Format("lngSECID= {0}", iSECID));
                            if (ContractMiscs.Length == 0)
                            {
                                DataSetEquipment.tblContractMiscRow myRow = dsEquip.tblContractMisc.NewtblContractMiscRow();
                                myRow["lngSECID"] = iSECID;

                                // ysnFlag records whether the contract has a category named Toner.
                                // Only whether a row comes back matters, not the values it holds.
                                SQLstring = "SELECT tblContractCategory.ContractID, tblContractCategory.CategoryID, tblContractCategory.dblUsageLimit, tblCategory.Name ";
                                SQLstring += "FROM tblCategory INNER JOIN tblContractCategory ON tblCategory.CategoryID = tblContractCategory.CategoryID ";
                                SQLstring += string.Format("WHERE (((tblContractCategory.ContractID)='{0}') AND ((tblCategory.Name)='Toner'))", strContractID.Replace("'", "''"));
                                dr = db.getDataReader(cmd, SQLstring);
                                dr.Read();
                                if (dr.HasRows)
                                {
                                    myRow["ysnFlag"] = true;
                                }
                                else
                                {
                                    myRow["ysnFlag"] = false;
                                }
                                dr.Close();

                                //Get Total Invoice Billings
                                SQLstring = string.Format("SELECT [dblSubtotal]+[dblOC]+[dblExpense]-[dblDiscount] AS Total, lngID FROM tblInvoice ");
                                // Selects SB invoices for this contract that have no status and
                                // are dated within the range. Unlike the queries that use
                                // yyyy-MM-dd, these dates come from ToShortDateString, so their
                                // text follows the current culture's short date pattern.
                                SQLstring += String.Format("WHERE (((tblInvoice.strType)='SB') AND ((tblInvoice.lngSECID)={0}) AND ((tblInvoice.strStatus) Is Null) AND ((tblInvoice.dtmDate) Between {3}{1}{3} And {3}{2}{3})) ORDER BY tblInvoice.lngID ", 
                                    iSECID, Convert.ToDateTime(dsRecords.tblSettings[0].startdate).ToShortDateString(), 
                                    Convert.ToDateTime(dsRecords.tblSettings[0].enddate).ToShortDateString(), strSQLSpecial);
                                dr = db.getDataReader(cmd, SQLstring);
                                // Each Total is added into dblTotalOverage, while dblTotalBilling
                                // is overwritten, so after the loop it holds the Total of the
                                // highest lngID. With totals 120 and 80 in lngID order, dblAmount1
                                // is 200 and dblAmount2 is 80.
                                while (dr.Read())
                                {
                                    dblTotalOverage += Convert.ToDouble(dr["Total"]);
                                    dblTotalBilling = Convert.ToDouble(dr["Total"]);
                                }
                                dr.Close();
                                myRow["dblAmount1"] = dblTotalOverage;
                                myRow["dblAmount2"] = dblTotalBilling;

                                //Get Last Billed Date
                                SQLstring = "SELECT Max(tblServiceEquipmentContractMeterBilling.dtmBillingStart) AS FromDate, Max(tblServiceEquipmentContractMeterBilling.dtmBillingEnd) AS ToDate FROM tblServiceEquipmentContractMeterBilling ";
                                // An aggregate without GROUP BY returns exactly one row even when
                                // nothing matches. HasRows is therefore true, and the DBNull test
                                // on FromDate is what detects the no-billing case, leaving
                                // dtmDate1 and dtmDate2 unset.
                                SQLstring += String.Format("WHERE (((tblServiceEquipmentContractMeterBilling.lngSECID)={0}) AND ((tblServiceEquipmentContractMeterBilling.dtmDateBilled) Between {3}{1}{3} And {3}{2}{3}) AND ((tblServiceEquipmentContractMeterBilling.strInvoiceNumber) Is Not Null)) ", 
                                    iSECID, Convert.ToDateTime(dsRecords.tblSettings[0].startdate).ToShortDateString(), 
                                    Convert.ToDateTime(dsRecords.tblSettings[0].enddate).ToShortDateString(), strSQLSpecial);
                                dr = db.getDataReader(cmd, SQLstring);
                                dr.Read();
                                if (dr.HasRows)
                                {
                                    if (dr["FromDate"] != DBNull.Value)
                                    {
                                        myRow["dtmDate1"] = Convert.ToDateTime(dr["FromDate"]);
                                        myRow["dtmDate2"] = Convert.ToDateTime(dr["ToDate"]);
                                    }
                                }
                                dr.Close();
                                // The row is added only after all three lookups succeed. An
                                // exception in any of them leaves no tblContractMisc row for this
                                // contract, so the next unit on the same contract runs the lookups
                                // again.
                                dsEquip.tblContractMisc.AddtblContractMiscRow(myRow);
                            }
                        }
                        #endregion

                        #region AreaOfService You can already bill Report Data
                        // Per-meter AOS values are computed for every unit and are not cached by
                        // contract.
                        if (sFunctionName.Equals("SE_SEC_AOS"))
                        {

                            int i = 0;
                            string sCurrentRead = "";
                            DateTime dtStartDate = DateTime.MinValue;
                            DateTime dtEndDate = DateTime.MinValue;
                            dtStartDate = Convert.ToDateTime(dsRecords.tblSettings[0].startdate);
                            dtEndDate = Convert.ToDateTime(dsRecords.tblSettings[0].enddate);
                            TimeSpan SpanRange = dtEndDate.Subtract(dtStartDate);
                            // Counts the months in the range as whole 30-day blocks, with a
                            // minimum of 1. For example, 95 days gives 3, and 20 days gives 0,
                            // which is raised to 1, so the division below never divides by zero.
                            int iMonths = SpanRange.Days / 30;
                            if (iMonths < 1)
                                iMonths = 1;

                            //SELECT from MeterContract
                            SQLstring = "SELECT tblServiceEquipmentContractMeter.lngSECMID, tblServiceEquipmentContractMeter.lngSEMID, tblServiceEquipmentContractMeter.lngSECID, tblServiceEquipmentContractMeter.ysnConsolidated, tblServiceEquipmentContractMeter.lngSECMConID, tblServiceEquipmentContractMeter.intNumDaysCallBuffer, tblServiceEquipmentContractMeter.lngStartMeterReading, tblServiceEquipmentContractMeter.dblYieldWarningPercentage, tblServiceEquipmentContractMeter.lngAlertDays, tblServiceEquipmentContractMeter.dblOverage, tblServiceEquipmentContractMeter.dblAutoIncrease, tblServiceEquipmentContractMeter.dblRenewalIncrease, tblServiceEquipmentMeter.strMeterName, tblServiceEquipmentContractMeterIncluded.lngClicksIncludedInterval, tblServiceEquipmentMeter.lngSEID ";
                            SQLstring += "FROM tblServiceEquipmentMeter INNER JOIN (tblServiceEquipmentContractMeter INNER JOIN tblServiceEquipmentContractMeterIncluded ON tblServiceEquipmentContractMeter.lngSECMID = tblServiceEquipmentContractMeterIncluded.lngSECMID) ON tblServiceEquipmentMeter.lngSEMID = tblServiceEquipmentContractMeter.lngSEMID ";
                            // Uses the same column list as the contract meter query above. These
                            // rows are added again, this time with three extra computed columns.
                            SQLstring += String.Format("WHERE (((tblServiceEquipmentContractMeter.lngSECID)={0}) AND ((tblServiceEquipmentMeter.lngSEID)={1}))", iSECID, iSEID); ;
                            dr = db.getDataReader(cmd, SQLstring);

                            while (dr.Read())
                            {
                                // The volume variables are cleared for each meter, so one meter's
                                // usage never adds into the next one's.
                                lngMinVol = 0;
                                lngMaxVol = 0;
                                lngVol = 0;

                                DataSetEquipment.tblServiceEquipmentContractMeterRow myRow5 = dsEquip.tblServiceEquipmentContractMeter.NewtblServiceEquipmentContractMeterRow();

                                //Manually loop through dr here to add in Area of Service extra values
                                for (int j = 0; j < dr.FieldCount; j++)
                                {
                                    myRow5[j] = dr.GetValue(j);
                                    // After the loop, i holds the last copied ordinal. With the 15
                                    // selected columns it is 14, so the computed values go into
                                    // ordinals 15, 16 and 17, and the typed table must place those
                                    // columns right after the copied ones.
                                    i = j;
                                }

                                //Query for all meter readings within the selected period
                                SQLstring2 = "SELECT tblServiceEquipmentMeter.lngSEID, tblServiceEquipmentMeterReading.lngSEMID, tblServiceEquipmentMeterReading.lngMeterReading, tblServiceEquipmentMeterReading.dtmReadingDate, tblServiceEquipmentMeterReading.lngServiceTaskID, tblServiceEquipmentMeter.strMeterName ";
                                SQLstring2 += "FROM tblServiceEquipmentMeter INNER JOIN tblServiceEquipmentMeterReading ON tblServiceEquipmentMeter.lngSEMID = tblServiceEquipmentMeterReading.lngSEMID ";
                                // Loads this meter's readings within the range into
                                // tblCPCReadings. dr["lngSEMID"] comes from the outer reader,
                                // which stays open while cmd2 runs this query.
                                SQLstring2 += String.Format("WHERE (((tblServiceEquipmentMeter.lngSEMID)={0}) AND ((tblServiceEquipmentMeterReading.dtmReadingDate) Between {3}{1}{3} And {3}{2}{3})) ", dr["lngSEMID"], Convert.ToDateTime(dsRecords.tblSettings[0].startdate).ToShortDateString(), Convert.ToDateTime(dsRecords.tblSettings[0].enddate).ToShortDateString(), strSQLSpecial);
                                dr2 = db.getDataReader(cmd2, SQLstring2);

                                while (dr2.Read())
                                {
                                    DataSetEquipment.tblCPCReadingsRow myRow4 = dsEquip.tblCPCReadings.NewtblCPCReadingsRow();
                                    for (int j = 0; j < dr2.FieldCount; j++)
                                    {
                                        myRow4[j] = dr2.GetValue(j);
                                    }
                                    dsEquip.tblCPCReadings.AddtblCPCReadingsRow(myRow4);
                                }
                                dr2.Close();

                                // The filter matches every tblCPCReadings row for the meter,
                                // including rows loaded by earlier records, so usage is the spread
                                // between the lowest and highest reading seen for it in this call.
                                // For example, readings of 5000, 6200 and 8000 give 3000.
                                DataRow[] meterids = dsEquip.tblCPCReadings.Select(String.Format("lngSEMID= {0}", dr["lngSEMID"]));
                                if (meterids.Length != 0)
                                {
                                    //Get meter usage
                                    lngMinVol = Convert.ToInt32(dsEquip.tblCPCReadings.Compute("MIN(lngMeterReading)", String.Format("lngSEMID={0}", dr["lngSEMID"])));
                                    lngMaxVol = Convert.ToInt32(dsEquip.tblCPCReadings.Compute("MAX(lngMeterReading)", String.Format("lngSEMID={0}", dr["lngSEMID"])));
                                    lngVol = lngVol + (lngMaxVol - lngMinVol);
                                }

                                // Average monthly usage, computed with long division and
                                // truncated: 10000 copies over 3 months stores 3333.
                                myRow5[i + 1] = lngVol / iMonths;

                                //Calculated rate based on the invoice amount and the meter usage in the period
                                if (lngVol != 0)
                                {
                                    // Rate per copy is dblTotalBilling, the last invoice total
                                    // found above, divided by the period's usage and rounded to
                                    // iDecimals. For example, 250 over 10000 copies with 3
                                    // decimals gives 0.025. Zero usage stores 0 instead of
                                    // dividing.
                                    myRow5[i + 2] = Math.Round(dblTotalBilling / lngVol, iDecimals);
                                }
                                else
                                {
                                    myRow5[i + 2] = 0;
                                }

                                //Get the current read
                                sCurrentRead = db.getDataField2(String.Format("SELECT Max(tblServiceEquipmentMeterReading.lngMeterReading) AS CurrentReading FROM tblServiceEquipmentMeterReading WHERE (((tblServiceEquipmentMeterReading.lngSEMID)={0}))", dr["lngSEMID"]));
                                myRow5[i + 3] = string.IsNullOrEmpty(sCurrentRead) ? 0 : Convert.ToInt32(sCurrentRead);

                                dsEquip.tblServiceEquipmentContractMeter.AddtblServiceEquipmentContractMeterRow(myRow5);
                            }
                            dr.Close();
                        }
                        #endregion
                    }
                    #endregion SEC Reports Info end
                    #region SE_SEC_YIELD
                    // The yield report builds invoice details per meter item and the total item
                    // and meter billing for this unit and contract. It uses iSECID as set in the
                    // SE_SEC_ block above.
                    if (sFunctionName.Equals("SE_SEC_YIELD"))
                    {
                        DataSetEquipment.tblMCMNItemsDataTable tblMCMNItemsTable = dsEquip.tblMCMNItems;
                        DataRow[] MCMNItems = tblMCMNItemsTable.Select();
                        // Rows added during this call are in the Added state, and Delete removes
                        // such rows outright. tblMCMNItems.Count below therefore counts only this
                        // unit's meter items.
                        foreach (DataRow dr3 in MCMNItems) dr3.Delete();

                        SQLstring = "SELECT tblServiceEquipmentMeter.lngSEID, tblServiceEquipmentMeter.lngSEMID, tblMCMNMeterItems.ItemNumber ";
                        SQLstring += "FROM tblServiceEquipmentMeter INNER JOIN tblMCMNMeterItems ON tblServiceEquipmentMeter.lngMCMNMeterID = tblMCMNMeterItems.lngMCMNMeterID ";
                        SQLstring += String.Format("WHERE (((tblServiceEquipmentMeter.lngSEID)={0}))", iSEID);

                        dr = db.getDataReader(cmd, SQLstring);
                        while (dr.Read())
                        {
                            DataSetEquipment.tblMCMNItemsRow myRow6 = dsEquip.tblMCMNItems.NewtblMCMNItemsRow();
                            for (int i = 0; i < dr.FieldCount; i++)
                            {
                                myRow6[i] = dr.GetValue(i);
                            }
                            dsEquip.tblMCMNItems.AddtblMCMNItemsRow(myRow6);
                        }
                        dr.Close();

                        //for each meter-item, fill tblInvoiceDetails
                        for (int i = 0; i < dsEquip.tblMCMNItems.Count; i++)
                        {
                            // The meter ID is injected as a constant column so that each invoice
                            // detail row can later be matched to its meter. dblTotalBilling gains
                            // the Retail value of every matching I-type line.
                            SQLstring = string.Format("SELECT tblInvoice.strInvoiceNumber, tblInvoice.dtmDate,  tblInvoice.lngSECID, tblInvoice.lngSEID, tblInvoiceLineItem.strItemNumber, tblInvoiceLineItem.strDescription, tblInventory.Retail, tblInventory.dblContractYield, {0} as lngSEMID ", dsEquip.tblMCMNItems[i].lngSEMID.ToString());
                            SQLstring += "FROM tblInventory INNER JOIN (tblInvoice INNER JOIN tblInvoiceLineItem ON tblInvoice.strInvoiceNumber = tblInvoiceLineItem.strInvoiceNumber) ON tblInventory.ItemNumber = tblInvoiceLineItem.strItemNumber ";
                            SQLstring += String.Format("WHERE (((tblInvoice.strType)='I') AND ((tblInvoice.strStatus) Is Null) AND ((tblInvoice.lngSECID)={0}) AND ((tblInvoice.lngSEID)={1}) AND ((tblInvoiceLineItem.strItemNumber)='{2}'))", iSECID, iSEID, dsEquip.tblMCMNItems[i].ItemNumber.ToString().Replace("'", "''"));
                            dr = db.getDataReader(cmd, SQLstring);
                            while (dr.Read())
                            {
                                dblTotalBilling = dblTotalBilling + Convert.ToDouble(dr["Retail"]);

                                DataSetEquipment.tblInvoiceDetailsRow myRow6 = dsEquip.tblInvoiceDetails.NewtblInvoiceDetailsRow();
                                for (int j = 0; j < dr.FieldCount; j++)
                                {
                                    myRow6[j] = dr.GetValue(j);
                                }
                                dsEquip.tblInvoiceDetails.AddtblInvoiceDetailsRow(myRow6);
                            }
                            dr.Close();
                        }

                        //Fill Total Meter Billing
                        SQLstring = "SELECT tblInvoice.strInvoiceNumber, tblInvoiceLineItem.lngLastBilledReading, tblInvoiceLineItem.lngCurrentReading, tblInvoiceLineItem.lngClicksToBill, tblInvoiceLineItem.dblPrice, tblInvoice.dtmDate, tblInvoiceLineItem.lngSEMID ";
                        SQLstring += "FROM tblInvoice INNER JOIN tblInvoiceLineItem ON tblInvoice.strInvoiceNumber = tblInvoiceLineItem.strInvoiceNumber ";
                        SQLstring += String.Format("WHERE (((tblInvoice.strType)='PB') AND ((tblInvoice.lngSECID)={0}) AND ((tblInvoiceLineItem.lngSEID)={1}) AND ((tblInvoiceLineItem.ysnShowAmount)<>0) AND ((tblInvoice.strStatus) Is Null))", iSECID, iSEID);
                        dr = db.getDataReader(cmd, SQLstring);
                        while (dr.Read())
                        {
                            dblTotalOverage = dblTotalOverage + Convert.ToDouble(dr["dblPrice"]);

                            DataSetEquipment.tblInvoiceMeterRow myRow7 = dsEquip.tblInvoiceMeter.NewtblInvoiceMeterRow();
                            // Fields are copied by ordinal. lngSEID, lngSECID and dblCPC are
                            // assigned by name inside the same loop, and dblCPC is this meter's
                            // dblOverage on the contract.
                            for (int i = 0; i < dr.FieldCount; i++)
                            {
                                myRow7[i] = dr.GetValue(i);
                                myRow7["lngSEID"] = iSEID;
                                myRow7["lngSECID"] = iSECID;
                                myRow7["dblCPC"] = Convert.ToDouble(db.getDataField2(String.Format("SELECT dblOverage FROM tblServiceEquipmentContractMeter WHERE lngSECID={0} AND lngSEMID={1}", iSECID, dr["lngSEMID"])));
                            }
                            dsEquip.tblInvoiceMeter.AddtblInvoiceMeterRow(myRow7);

                            //Fill Meter Names
                            DataRow[] MeterNames = dsEquip.tblMeterNames.Select(String.Format("lngSEMID= {0}", dr["lngSEMID"]));
                            if (MeterNames.Length == 0)
                            {
                                sMeterName = db.getDataField2(String.Format("SELECT strMeterName FROM tblServiceEquipmentMeter WHERE lngSEMID={0}", dr["lngSEMID"]));

                                DataSetEquipment.tblMeterNamesRow myNamesRow = dsEquip.tblMeterNames.NewtblMeterNamesRow();
                                myNamesRow["lngSEMID"] = dr["lngSEMID"];
                                myNamesRow["sMeterName"] = sMeterName;   
                                dsEquip.tblMeterNames.AddtblMeterNamesRow(myNamesRow);
                            }

                            //sub totals
                            DataRow[] TM = dsEquip.tblInvoiceDetails.Select(String.Format("lngSEMID={0} AND lngSECID={1}", dr["lngSEMID"], iSECID));
                            if (TM.Length != 0)
                            {
                                lngTotalMeterUsage = Convert.ToInt32(dsEquip.tblInvoiceMeter.Compute("SUM(lngClicksToBill)", String.Format("lngSEMID={0} AND lngSECID={1}", dr["lngSEMID"], iSECID)).ToString());
                                lngTotalMeterYield = Convert.ToInt32(dsEquip.tblInvoiceDetails.Compute("SUM(dblContractYield)", String.Format("lngSEMID={0} AND lngSECID={1}", dr["lngSEMID"], iSECID)).ToString());
                                foreach (DataRow TMRow in TM)
                                {
                                    TMRow.SetField("lngTotalMeterUsage", lngTotalMeterUsage);
                                    TMRow.SetField("lngTotalMeterYield", lngTotalMeterYield);

                                    TMRow.SetField("dblMeterActualUsage", Convert.ToDouble(lngTotalMeterYield) / Convert.ToDouble(lngTotalMeterUsage));
                                }
                            }
                        }
                        dr.Close();

                        // The per-record totals are written onto every tblSESEC link row for this
                        // unit and contract. Those rows exist only if the contract lookup above
                        // found the contract.
                        DataRow[] RangeRow = dsEquip.tblSESEC.Select(String.Format("lngSEID={0} AND lngSECID={1}", iSEID, iSECID));
                        foreach (DataRow Range in RangeRow)
                        {
                            Range.SetField("dblTotalInvoiceBilling", dblTotalBilling);
                            Range.SetField("dblTotalMeterBilling", dblTotalOverage);
                        }
                    }
                    #endregion
                    #region SE_CPC_/SE_SEC_CPC
                    // The cost-per-copy branch gathers readings, part costs and labour for the
                    // unit and then adds one tblCPCTotals row, which also serves as the duplicate
                    // marker at the top of the loop.
                    if (sFunctionName.StartsWith("SE_CPC_") || sFunctionName.StartsWith("SE_SEC_CPC"))
                    {
                        // Totals restart for each unit because the same variables are reused
                        // across records.
                        lngTotalVolume = 0;
                        lngMinVol = 0;
                        lngMaxVol = 0;
                        lngVol = 0;

                        // The customer here comes from strCustID, which was set by the unit lookup
                        // at the start of the record.
                        DataRow[] CompanyName = dsEquip.tblCustomers.Select(String.Format("CustomerID= '{0}'", strCustID));
                        if (CompanyName.Length == 0)
                        {
                            SQLstring = string.Format("SELECT {0} FROM tblCustomers WHERE (((tblCustomers.CustomerID)='{1}'))", db.tblCustomers_FieldList, strCustID.Replace("'", "''"));
                            dr = db.getDataReader(cmd, SQLstring);
                            dr.Read();
                            if (dr.HasRows)
                            {
                                DataSetEquipment.tblCustomersRow myRow = dsEquip.tblCustomers.NewtblCustomersRow();
                                for (int i = 0; i < dr.FieldCount; i++)
                                {
                                    myRow[i] = dr.GetValue(i);
                                }
                                dsEquip.tblCustomers.AddtblCustomersRow(myRow);
                            }
                            dr.Close();
                        }

                        SQLstring = "SELECT tblServiceEquipmentMeter.lngSEID, tblServiceEquipmentMeterReading.lngSEMID, tblServiceEquipmentMeterReading.lngMeterReading, tblServiceEquipmentMeterReading.dtmReadingDate, tblServiceEquipmentMeterReading.lngServiceTaskID, tblServiceEquipmentMeter.strMeterName ";
                        SQLstring += "FROM tblServiceEquipmentMeter INNER JOIN tblServiceEquipmentMeterReading ON tblServiceEquipmentMeter.lngSEMID = tblServiceEquipmentMeterReading.lngSEMID ";
                        // Ordering by meter and then by reading value adds each meter's rows
                        // consecutively, which the volume loop below depends on.
                        SQLstring += String.Format("WHERE (((tblServiceEquipmentMeter.lngSEID)={0}) AND ((tblServiceEquipmentMeterReading.dtmReadingDate) Between {3}{1}{3} And {3}{2}{3})) ", iSEID, Convert.ToDateTime(dsRecords.tblSettings[0].startdate).ToString("yyyy-MM-dd"), Convert.ToDateTime(dsRecords.tblSettings[0].enddate).ToString("yyyy-MM-dd"), strSQLSpecial);
                        SQLstring += "ORDER BY tblServiceEquipmentMeterReading.lngSEMID, tblServiceEquipmentMeterReading.lngMeterReading";
                        dr = db.getDataReader(cmd, SQLstring);

                        while (dr.Read())
                        {
                            DataSetEquipment.tblCPCReadingsRow myRow = dsEquip.tblCPCReadings.NewtblCPCReadingsRow();
                            for (int i = 0; i < dr.FieldCount; i++)
                            {
                                myRow[i] = dr.GetValue(i);
                            }
                            //Add MeterCPC
                            SQLstring2 = "SELECT Min(tblServiceEquipmentContractMeter.dblOverage) AS FirstOfdblOverage ";
                            SQLstring2 += "FROM tblServiceEquipmentContract INNER JOIN tblServiceEquipmentContractMeter ON tblServiceEquipmentContract.lngSECID = tblServiceEquipmentContractMeter.lngSECID ";
                            SQLstring2 += String.Format("WHERE (((tblServiceEquipmentContract.ysnActive)=1) AND ((tblServiceEquipmentContract.ysnCancelled)=0) AND ((tblServiceEquipmentContractMeter.lngSEMID)={0})) ", dr["lngSEMID"]);
                            strTemp = db.getDataField2(SQLstring2);
                            if (string.IsNullOrEmpty(strTemp))
                            {
                                myRow["dblMeterCPC"] = 0;
                            }
                            else
                            {
                                myRow["dblMeterCPC"] = Math.Round(Convert.ToDouble(db.getDataField2(SQLstring2)), iDecimals);
                            }

                            dsEquip.tblCPCReadings.AddtblCPCReadingsRow(myRow);
                        }
                        dr.Close();

                        //Calc total volume
                        lngMeterID = 0;
                        DataRow[] show1 = dsEquip.tblCPCReadings.Select(String.Format("lngSEID= {0}", iSEID));
                        for (int i = 0; i < show1.Length; i++)
                        {
                            // Volume is computed once per run of rows with the same lngSEMID,
                            // found in ItemArray[1], the second selected column. Starting
                            // lngMeterID at 0 makes the first row always trigger. For example,
                            // meter 7 with readings 1000, 1500 and 4000 adds 3000, and meter 9
                            // with 200 and 700 adds 500, so lngTotalVolume is 3500.
                            if (lngMeterID != Convert.ToInt32(show1[i].ItemArray[1].ToString()))
                            {
                                lngMeterID = Convert.ToInt32(show1[i].ItemArray[1].ToString());
                                lngMinVol = Convert.ToInt32(dsEquip.tblCPCReadings.Compute("MIN(lngMeterReading)", String.Format("lngSEID={0} AND lngSEMID={1}", iSEID, lngMeterID)));
                                lngMaxVol = Convert.ToInt32(dsEquip.tblCPCReadings.Compute("MAX(lngMeterReading)", String.Format("lngSEID={0} AND lngSEMID={1}", iSEID, lngMeterID)));
                                lngVol = lngMaxVol - lngMinVol;
                                lngTotalVolume = lngTotalVolume + lngVol;
                            }
                        }

                        // Only SE_CPC_XEROGRAPHIC excludes categories flagged ysnServUnit. For
                        // every other function a blank condition is spliced into the query.
                        if (sFunctionName.Equals("SE_CPC_XEROGRAPHIC"))
                            strLabor = " AND ((tblCategory.ysnServUnit)=0)";
                        else
                            strLabor = " ";
                        SQLstring = "SELECT tblInventory.CategoryID, Sum([dblCost]*[dblQuantity]) AS TotalCost, tblCategory.Name ";
                        SQLstring += "FROM tblCategory INNER JOIN (tblInventory INNER JOIN ((tblInvoice INNER JOIN tblInvoiceLineItem ON tblInvoice.strInvoiceNumber = tblInvoiceLineItem.strInvoiceNumber) INNER JOIN tblInvoiceLineItemDetail ON tblInvoiceLineItem.lngLineNumber = tblInvoiceLineItemDetail.lngLineNumber) ON tblInventory.ItemNumber = tblInvoiceLineItem.strItemNumber) ON tblCategory.CategoryID = tblInventory.CategoryID ";
                        SQLstring += String.Format("WHERE (((tblInvoice.strStatus) Is Null) AND ((tblInvoice.strType)='SB' Or (tblInvoice.strType)='I') AND ((tblInvoice.dtmDate) Between {4}{0}{4} And {4}{1}{4}) AND ((tblInvoice.lngSEID)={2}) {3}) ", Convert.ToDateTime(dsRecords.tblSettings[0].startdate).ToString("yyyy-MM-dd"), Convert.ToDateTime(dsRecords.tblSettings[0].enddate).ToString("yyyy-MM-dd"), iSEID, strLabor, strSQLSpecial);
                        SQLstring += "GROUP BY tblInventory.CategoryID, tblCategory.Name ORDER BY tblInventory.CategoryID";

                        dr = db.getDataReader(cmd, SQLstring);
                        while (dr.Read())
                        {
                            // Adds one cost row per unit and category, and skips a category that
                            // has already been stored.
                            DataRow[] empty = dsEquip.tblCPCCategoryCosts.Select(String.Format("lngSEID={0} AND CategoryID={1}", iSEID, dr["CategoryID"].ToString()));
                            if (empty.Length == 0)
                            {
                                DataSetEquipment.tblCPCCategoryCostsRow myRow = dsEquip.tblCPCCategoryCosts.NewtblCPCCategoryCostsRow();
                                for (int i = 0; i < dr.FieldCount; i++)
                                {
                                    myRow[i] = dr.GetValue(i);
                                    // lngSEID and CatTotalVolume are set by name inside the copy
                                    // loop. The volume is the unit's total across all of its
                                    // meters.
                                    myRow["lngSEID"] = iSEID;
                                    myRow["CatTotalVolume"] = lngTotalVolume;
                                }
                                dsEquip.tblCPCCategoryCosts.AddtblCPCCategoryCostsRow(myRow);
                            }
                        }
                        dr.Close();

                        // Sums labour hours for each closed task on this unit whose end date falls
                        // within the range. HAVING keeps only this unit's groups after grouping by
                        // unit and task.
                        SQLstring = "SELECT tblServiceTask.lngSEID, tblServiceTask.lngServiceTaskID AS TaskID, Sum(tblServiceTaskTech.dblBilledLabourHours) AS dblLabHours ";
                        SQLstring += "FROM tblServiceTask INNER JOIN tblServiceTaskTech ON tblServiceTask.lngServiceTaskID = tblServiceTaskTech.lngServiceTaskID ";
                        SQLstring += string.Format("WHERE (((tblServiceTask.dtmServiceTaskEndDate) Between {2}{0}{2} And {2}{1}{2}) AND ((tblServiceTask.ysnOpen)=0))", Convert.ToDateTime(dsRecords.tblSettings[0].startdate).ToString("yyyy-MM-dd"), Convert.ToDateTime(dsRecords.tblSettings[0].enddate).ToString("yyyy-MM-dd"), strSQLSpecial);
                        SQLstring += String.Format("GROUP BY tblServiceTask.lngSEID, tblServiceTask.lngServiceTaskID HAVING (((tblServiceTask.lngSEID)={0})) ", iSEID);
                        dr = db.getDataReader(cmd, SQLstring);

                        while (dr.Read())
                        {
                            DataSetEquipment.tblCPCTasksRow myRow = dsEquip.tblCPCTasks.NewtblCPCTasksRow();
                            for (int i = 0; i < dr.FieldCount; i++)
                            {
                                myRow[i] = dr.GetValue(i);
                            }
                            dsEquip.tblCPCTasks.AddtblCPCTasksRow(myRow);
                        }
                        dr.Close();

                        DataSetEquipment.tblCPCTotalsRow myRow2 = dsEquip.tblCPCTotals.NewtblCPCTotalsRow();
                        myRow2["lngSEID"] = iSEID;
                        // COUNT over no rows returns 0, while SUM over no rows returns DBNull,
                        // whose text is empty, and the IsNullOrEmpty checks turn that into 0.
                        // Convert.ToInt16 allows at most 32767 tasks and throws beyond that.
                        lngString = dsEquip.tblCPCTasks.Compute("COUNT(TaskID)", String.Format("lngSEID={0}", iSEID)).ToString(); ;
                        if (!string.IsNullOrEmpty(lngString))
                            myRow2["TotalTasks"] = Convert.ToInt16(lngString);
                        else
                            myRow2["TotalTasks"] = 0;
                        lngString = dsEquip.tblCPCTasks.Compute("SUM(dblLabHours)", String.Format("lngSEID={0}", iSEID)).ToString();
                        if (!string.IsNullOrEmpty(lngString))
                            myRow2["TotalLabHrs"] = Convert.ToDouble(lngString);
                        else
                            myRow2["TotalLabHrs"] = 0;

                        // Parts cost totals the unit's tblCPCCategoryCosts rows through their
                        // CategoryCost column.
                        lngString = dsEquip.tblCPCCategoryCosts.Compute("SUM(CategoryCost)", String.Format("lngSEID={0}",iSEID)).ToString();
                        if (!string.IsNullOrEmpty(lngString))
                            myRow2["TotalPartsCost"] = Convert.ToDouble(lngString);
                        else
                            myRow2["TotalPartsCost"] = 0;
                        myRow2["TotalVolume"] = lngTotalVolume;


                        // laborburden must be an integer string, because long.Parse rejects
                        // decimals such as 45.50; that failure would skip the totals row through
                        // the outer catch. For example, a burden of 45 and 3.5 hours give a
                        // TotalLabCost of 157.5.
                        myRow2["BurdenRate"] = long.Parse(dsRecords.tblSettings[0].laborburden);
                        myRow2["TotalLabCost"] = long.Parse(dsRecords.tblSettings[0].laborburden) * Convert.ToDouble(myRow2["TotalLabHrs"]);
                        // Adding this row marks the unit as done for the duplicate check at the
                        // top of the loop.
                        dsEquip.tblCPCTotals.AddtblCPCTotalsRow(myRow2);
                    }
                    #endregion SECPC end
                }
                catch (ConstraintException ex)
                {
                    // A ConstraintException, raised when a typed table rejects a row such as one
                    // with a duplicate key, ends this record without logging.
                    dr.Close();
                }
                catch (Exception ex)
                {
                    Program.WriteError(String.Format("EquipmentCommon.doXML{0}\r\n SQL = {1}", ex.Message, SQLstring));
                    // Any other exception is logged with the last main query text. The
                    // null-conditional close handles a failure that happened before any reader was
                    // opened.
                    dr?.Close();
                }
            }

            // A single tblMiscellaneous row carries the report parameters by ordinal: 0 is the
            // aging date, 1 the start date, 2 the end date and 3 the labour burden. A blank
            // setting leaves its column unset.
            if (dsRecords.tblSettings.Rows.Count > 0)
            {
                DataSetEquipment.tblMiscellaneousRow myRow3 = dsEquip.tblMiscellaneous.NewtblMiscellaneousRow();

                if (!string.IsNullOrEmpty(dsRecords.tblSettings[0].agingdate))
                {
                    myRow3[0] = Convert.ToDateTime(dsRecords.tblSettings[0].agingdate);
                }

                if (!string.IsNullOrEmpty(dsRecords.tblSettings[0].startdate))
                {
                    myRow3[1] = Convert.ToDateTime(dsRecords.tblSettings[0].startdate);
                }

                if (!string.IsNullOrEmpty(dsRecords.tblSettings[0].enddate))
                {
                    myRow3[2] = Convert.ToDateTime(dsRecords.tblSettings[0].enddate);
                }

                if (!string.IsNullOrEmpty(dsRecords.tblSettings[0].laborburden))
                {
                    myRow3[3] = long.Parse(dsRecords.tblSettings[0].laborburden);
                }

                dsEquip.tblMiscellaneous.AddtblMiscellaneousRow(myRow3);
            }
            else
            {
            }

            switch (sFunctionName)
            {
                case "":
                    break;
                default:
                    break;
            }
        
            if (dsEquip == null)
                return;

            // Assembly.CodeBase is a file URI. GetDirectoryName turns it into a string starting
            // with "file:\", and removing those six characters leaves a plain directory path, used
            // when no listening folder is set.
            string strFolder2 = Path.GetDirectoryName(Assembly.GetAssembly(typeof(Program)).CodeBase).Remove(0, 6);

            if (Program.sListeningFolder == string.Empty || Program.sListeningFolder == null)
                Program.sListeningFolder = strFolder2;

            // A blank name or dashboardInventory is replaced, so this equipment data is never
            // written under the inventory name. Any other name is kept as it stands.
            if (Program.sSharedFileName == string.Empty || Program.sSharedFileName == null || Program.sSharedFileName == "dashboardInventory")

            Program.sSharedFileName = "dashboardService";
            // FileMode.Create replaces any existing file. WriteSchema embeds the typed schema so
            // that a reader can rebuild the tables and column types from the file.
            using (FileStream stm = new System.IO.FileStream(String.Format("{0}{1}.xml", Program.sListeningFolder + "\\", Program.sSharedFileName), FileMode.Create))
            {
                dsEquip.WriteXml(stm, XmlWriteMode.WriteSchema);
            }

            // Disposing the connection closes it once the file has been written.
            cn.Dispose();
            cmd.Dispose();
            dsEquip.Dispose();
        }

        /// <summary>
        /// Lists each unit with its requester and company name and its customer. It also adds the
        /// active, non-cancelled contracts the unit is on, either as the main unit or as an
        /// accessory, and then writes the same XML output as doXML_withFilter. Unlike that method,
        /// it does not skip units already seen, so a repeated sLinkID runs all of its lookups
        /// again.
        /// </summary>
        public static void doXML_ALLSEC_withFilter(int lngStatusType, DataSetStandardReport dsRecords, int lngExtendedCheck, string sFunctionName)
        {
            string SQLstring = "";
            string SQLStringMeter = "";
            long iSECID = 0;
            long iSEID = 0;
            long lngMCMNID = 0;
            long lngMCMNID2 = 0;
            string CustomerId = "";
            string lngMCMNIDtemp = "";
            string strContractID = "";
            long lngRowCount = 0;
            long lngTotalVolume = 0;
            long lngTotalTasks = 0;
            double dblTotalCost = 0;
            double dblTotalPartsCost = 0;
            double dblTotalLabHrs = 0;
            double dblTotalLabCost = 0;
            long iSEMID = 0;
            string strSQLSpecial = "";

            // Selects the same date delimiter as the other report methods, based on the database
            // type.
            if (db.iDatabaseType == DB_TYPE_ACCESS)
                strSQLSpecial = "#";
            else
                strSQLSpecial = "'";

            DataSetEquipment dsEquip = new DataSetEquipment();
            OleDbConnection cn = new OleDbConnection(db.ConnectionString);
            cn.Open();

            OleDbCommand cmd = new OleDbCommand();
            cmd.Connection = cn;

            OleDbCommand cmd2 = new OleDbCommand();
            cmd2.Connection = cn;

            OleDbDataReader dr = null;
            OleDbDataReader dr2 = null;

            int iDecimals = 0;

            iDecimals = Convert.ToInt32(db.getDataField2("SELECT intCPCDecimals FROM tblOptions"));

            db.getCustomers_FieldList();

            // Each record is handled inside its own try, so a failed unit is logged or dropped and
            // the loop continues with the next one.
            for (int rec = 0; rec < dsRecords.tblRecords.Count; rec++)
            {
                try
                {
                    iSEID = long.Parse(dsRecords.tblRecords[rec].sLinkID.ToString());
                    db.getSE_FieldList();

                    try
                    {
                        // The LEFT OUTER JOIN keeps units that have no requester. The requester's
                        // first and last names, joined with a space, become the Requester column.
                        SQLstring = string.Format("SELECT {0}, tblMCMN.strModelClass, tblMCMN.strModelNumber, tblMCMN.strManufacturer, tblRequester.FirstName + ' ' + tblRequester.LastName as Requester  ", db.tblSE_FieldList);
                        SQLstring += "FROM tblMCMN INNER JOIN tblServiceEquipment ON tblMCMN.lngMCMNID = tblServiceEquipment.lngMCMNID LEFT OUTER JOIN tblRequester ON tblServiceEquipment.lngRequesterID = tblRequester.RequesterID ";
                        SQLstring += String.Format("WHERE (((tblServiceEquipment.lngSEID)={0}))", iSEID);

                        dr = db.getDataReader(cmd, SQLstring);
                        dr.Read();
                        if (dr.HasRows)
                        {
                            CustomerId = dr["strCustomerID"].ToString();

                            DataSetEquipment.tblServiceEquipmentRow myRow = dsEquip.tblServiceEquipment.NewtblServiceEquipmentRow();
                            for (int i = 0; i < dr.FieldCount; i++)
                            {
                                myRow[i] = dr.GetValue(i);
                            }
                            // UnderContract, Requester and CompanyName are set by name after the
                            // ordinal copy. CompanyName is read straight from tblCustomers for the
                            // unit row, in addition to the cached customer row below.
                            myRow["UnderContract"] = checkForSEC(dr["lngSEID"].ToString());
                            myRow["Requester"] = dr["Requester"].ToString();
                            myRow["CompanyName"] = db.getDataField2(string.Format("SELECT CompanyName FROM tblCustomers WHERE CustomerID = '{0}'",CustomerId.Replace("'", "''")));
                            lngMCMNID2 = long.Parse(dr["lngMCMNID"].ToString());
                            dsEquip.tblServiceEquipment.AddtblServiceEquipmentRow(myRow);
                        }
                        dr.Close();

                        // Customers are cached by CustomerID, so units that share a customer add
                        // only one customer row.
                        DataRow[] CompanyName = dsEquip.tblCustomers.Select(String.Format("CustomerID= '{0}'", CustomerId));
                        if (CompanyName.Length == 0)
                        {
                            SQLstring = string.Format("SELECT {0} FROM tblCustomers WHERE (((tblCustomers.CustomerID)='{1}'))", db.tblCustomers_FieldList, CustomerId.Replace("'", "''"));
                            dr = db.getDataReader(cmd, SQLstring);
                            dr.Read();
                            if (dr.HasRows)
                            {
                                DataSetEquipment.tblCustomersRow myRow2 = dsEquip.tblCustomers.NewtblCustomersRow();
                                for (int i = 0; i < dr.FieldCount; i++)
                                {
                                    myRow2[i] = dr.GetValue(i);
                                }
                                dsEquip.tblCustomers.AddtblCustomersRow(myRow2);
                            }
                            dr.Close();
                        }
                    }
                    catch (Exception ex)
                    {
                        // A failed unit or customer lookup is logged, and the record still goes on
                        // to the contract queries below.
                        Program.WriteError(String.Format("EquipmentCommon.doXML{0}\r\n SQL = {1}", ex.Message, SQLstring));
                        dr.Close();
                    }
                    db.getSEC_FieldList();
                    SQLstring = string.Format("SELECT {0} FROM tblServiceEquipmentContract ", db.tblSEC_FieldList);
                    SQLstring += String.Format("WHERE ((tblServiceEquipmentContract.lngSEID={0}) AND ysnActive<>0 AND ysnCancelled=0)", iSEID);
                    // Only the first contract row is read, so a unit with several active,
                    // non-cancelled contracts contributes just one.
                    dr = db.getDataReader(cmd, SQLstring);
                    dr.Read();
                    if (dr.HasRows)  //Fill the Contract datatable
                    {
                        strContractID = dr["strContractID"].ToString();
                        iSECID = long.Parse(dr["lngSECID"].ToString());
                        DataSetEquipment.tblServiceEquipmentContractRow myContractRow = dsEquip.tblServiceEquipmentContract.NewtblServiceEquipmentContractRow();
                        for (int i = 0; i < dr.FieldCount; i++)
                        {
                            myContractRow[i] = dr.GetValue(i);
                        }
                        dsEquip.tblServiceEquipmentContract.AddtblServiceEquipmentContractRow(myContractRow);
                    }
                    dr.Close();

                    // Contracts reached through the accessory table use the same contract field
                    // list. The copied lngSEID is then overwritten with this unit's ID, so the row
                    // links to the accessory unit rather than to the contract's main unit.
                    SQLstring = string.Format("SELECT {0} FROM tblServiceEquipmentContractAccessory INNER JOIN tblServiceEquipmentContract ON tblServiceEquipmentContractAccessory.lngSECID = tblServiceEquipmentContract.lngSECID ", db.tblSEC_FieldList);
                    SQLstring += String.Format("WHERE ((tblServiceEquipmentContractAccessory.lngSEID={0}) AND tblServiceEquipmentContract.ysnActive<>0 AND tblServiceEquipmentContract.ysnCancelled=0)", iSEID);
                    dr = db.getDataReader(cmd, SQLstring);
                    dr.Read();
                    if (dr.HasRows)  //Add in the servieunit/device contract
                    {
                        DataSetEquipment.tblServiceEquipmentContractRow myContractRow2 = dsEquip.tblServiceEquipmentContract.NewtblServiceEquipmentContractRow();
                        for (int i = 0; i < dr.FieldCount; i++)
                        {
                            myContractRow2[i] = dr.GetValue(i);
                        }
                        myContractRow2["lngSEID"] = iSEID;
                        dsEquip.tblServiceEquipmentContract.AddtblServiceEquipmentContractRow(myContractRow2);
                    }
                    dr.Close();
                }
                catch (ConstraintException ex)
                {
                    // A ConstraintException from adding a row ends the record without logging, the
                    // same as in doXML_withFilter.
                    dr.Close();
                }
                catch (Exception ex)
                {
                    Program.WriteError(String.Format("EquipmentCommon.doXML{0}\r\n SQL = {1}", ex.Message, SQLstring));
                    dr?.Close();
                }
            }

            // Stores the report parameters in the same ordinal layout used by the other methods:
            // aging date, start date, end date and labour burden.
            if (dsRecords.tblSettings.Rows.Count > 0)
            {
                DataSetEquipment.tblMiscellaneousRow myRow3 = dsEquip.tblMiscellaneous.NewtblMiscellaneousRow();

                if (!string.IsNullOrEmpty(dsRecords.tblSettings[0].agingdate))
                {
                    myRow3[0] = Convert.ToDateTime(dsRecords.tblSettings[0].agingdate);
                }

                if (!string.IsNullOrEmpty(dsRecords.tblSettings[0].startdate))
                {
                    myRow3[1] = Convert.ToDateTime(dsRecords.tblSettings[0].startdate);
                }

                if (!string.IsNullOrEmpty(dsRecords.tblSettings[0].enddate))
                {
                    myRow3[2] = Convert.ToDateTime(dsRecords.tblSettings[0].enddate);
                }

                if (!string.IsNullOrEmpty(dsRecords.tblSettings[0].laborburden))
                {
                    myRow3[3] = long.Parse(dsRecords.tblSettings[0].laborburden);
                }

                dsEquip.tblMiscellaneous.AddtblMiscellaneousRow(myRow3);
            }
            else
            {

            }

            switch (sFunctionName)
            {
                case "":
                    break;
                default:
                    break;
            }

            if (dsEquip == null)
                return;

            // Derives the default output folder from the assembly location, as doXML_withFilter
            // does.
            string strFolder2 = Path.GetDirectoryName(Assembly.GetAssembly(typeof(Program)).CodeBase).Remove(0, 6);

            if (Program.sListeningFolder == string.Empty || Program.sListeningFolder == null)
                Program.sListeningFolder = strFolder2;

            if (Program.sSharedFileName == string.Empty || Program.sSharedFileName == null || Program.sSharedFileName == "dashboardInventory")
                Program.sSharedFileName = "dashboardService";

            // Overwrites the shared output file with this call's data set and its schema.
            using (FileStream stm = new System.IO.FileStream(String.Format("{0}{1}.xml", Program.sListeningFolder + "\\", Program.sSharedFileName), FileMode.Create))
            {
                dsEquip.WriteXml(stm, XmlWriteMode.WriteSchema);
            }

            cn.Dispose();
            cmd.Dispose();
            dsEquip.Dispose();
        }
        /// <summary>
        /// Each record's sLinkID is a service task ID. The method looks up the task's unit, and for
        /// each unit seen for the first time it stores the unit, per-meter statistics over
        /// task-linked readings within the range, and the customer. It then writes the same XML
        /// output as the other methods.
        /// </summary>
        public static void doXML_MEAN_withFilter(int lngStatusType, DataSetStandardReport dsRecords, int lngExtendedCheck, string sFunctionName)
        {
            String SQLstring = "";
            long iSEID = 0;
            long iMTaskID = 0;
            string strCustID = "";
            string strSQLSpecial = "";

            if (db.iDatabaseType == DB_TYPE_ACCESS)
                strSQLSpecial = "#";
            else
                strSQLSpecial = "'";

            DataSetEquipment dsEquip = new DataSetEquipment();
            OleDbConnection cn = new OleDbConnection(db.ConnectionString);
            cn.Open();

            OleDbCommand cmd = new OleDbCommand();
            cmd.Connection = cn;

            OleDbCommand cmd2 = new OleDbCommand();
            cmd2.Connection = cn;


            OleDbDataReader dr = null;

            db.getCustomers_FieldList();

            for (int rec = 0; rec < dsRecords.tblRecords.Count; rec++)
            {
                try
                {
                    iMTaskID = long.Parse(dsRecords.tblRecords[rec].sLinkID.ToString());

                    // The unit ID comes from the task row. Text that Convert.ToInt32 cannot parse
                    // throws, and the outer handler logs it.
                    iSEID = Convert.ToInt32(db.getDataField2(String.Format("SELECT lngSEID FROM tblServiceTask WHERE lngServiceTaskID={0}", iMTaskID)));
                    db.getSE_FieldList();

                    try
                    {
                        // Units already stored are skipped, so several tasks on one unit produce
                        // one set of meter rows; continue moves on to the next task.
                        DataRow[] SE = dsEquip.tblServiceEquipment.Select(String.Format("lngSEID={0}", iSEID));
                        if (SE.Length != 0) continue;

                        SQLstring = string.Format("SELECT {0}, tblMCMN.strModelClass, tblMCMN.strModelNumber, tblMCMN.strManufacturer ", db.tblSE_FieldList);
                        SQLstring += "FROM tblMCMN INNER JOIN tblServiceEquipment ON tblMCMN.lngMCMNID = tblServiceEquipment.lngMCMNID ";
                        SQLstring += String.Format("WHERE (((tblServiceEquipment.lngSEID)={0}))", iSEID);

                        dr = db.getDataReader(cmd, SQLstring);
                        dr.Read();
                        if (dr.HasRows)
                        {
                            strCustID = dr["strCustomerID"].ToString();

                            DataSetEquipment.tblServiceEquipmentRow myRow = dsEquip.tblServiceEquipment.NewtblServiceEquipmentRow();
                            for (int i = 0; i < dr.FieldCount; i++)
                            {
                                myRow[i] = dr.GetValue(i);
                            }
                            myRow["UnderContract"] = checkForSEC(dr["lngSEID"].ToString());
                            dsEquip.tblServiceEquipment.AddtblServiceEquipmentRow(myRow);
                        }
                        dr.Close();

                        // Only readings linked to a service task are counted. Grouping by meter
                        // and name gives one row per meter, and its start and end values and dates
                        // are separate Min and Max aggregates.
                        SQLstring = "SELECT tblServiceEquipmentMeterReading.lngSEMID, MIN(tblServiceEquipmentMeterReading.lngMeterReading) AS StartRead, MIN(tblServiceEquipmentMeterReading.dtmReadingDate) AS StartDate, MAX(tblServiceEquipmentMeterReading.lngMeterReading) AS EndRead, MAX(tblServiceEquipmentMeterReading.dtmReadingDate) AS EndDate, MIN(tblServiceEquipmentMeter.strMeterName) AS MeterName, MIN(tblServiceEquipmentMeter.strMeterLocation) AS MeterLocation FROM  tblServiceEquipmentMeterReading INNER JOIN tblServiceEquipmentMeter ON tblServiceEquipmentMeterReading.lngSEMID = tblServiceEquipmentMeter.lngSEMID ";
                        SQLstring += String.Format("WHERE (((tblServiceEquipmentMeter.lngSEID)={3}) AND ((tblServiceEquipmentMeterReading.dtmReadingDate) Between {0}{1}{0} And {0}{2}{0})) AND (tblServiceEquipmentMeterReading.lngServiceTaskID IS NOT NULL) GROUP BY tblServiceEquipmentMeterReading.lngSEMID, tblServiceEquipmentMeter.strMeterName",
                            strSQLSpecial, Convert.ToDateTime(dsRecords.tblSettings[0].startdate).ToString("yyyy-MM-dd"),
                            Convert.ToDateTime(dsRecords.tblSettings[0].enddate).ToString("yyyy-MM-dd"), iSEID);
                        dr = db.getDataReader(cmd, SQLstring);

                        while (dr.Read())
                        {
                            DataSetEquipment.tblServiceEquipmentMeterRow myRow2 = dsEquip.tblServiceEquipmentMeter.NewtblServiceEquipmentMeterRow();

                            myRow2["lngSEMID"] = Convert.ToInt32(dr["lngSEMID"]);
                            myRow2["lngSEID"] = iSEID;
                            myRow2["strMeterLocation"] = dr["MeterLocation"].ToString();
                            myRow2["strMeterName"] = dr["MeterName"].ToString();
                            myRow2["intMeterReading"] = Convert.ToInt32(dr["StartRead"]);
                            myRow2["dtmMeterReadingDate"] = Convert.ToDateTime(dr["StartDate"]);
                            myRow2["intEndMeterReading"] = Convert.ToInt32(dr["EndRead"]);
                            myRow2["dtmEndMeterReadingDate"] = Convert.ToDateTime(dr["EndDate"]);
                            // ReadingDifference is the end reading minus the start reading: 4100
                            // and 6600 give 2500.
                            myRow2["ReadingDifference"] = Convert.ToInt32(myRow2["intEndMeterReading"]) - Convert.ToInt32(myRow2["intMeterReading"]);

                            // DayDifference truncates the elapsed time to whole days, so ten days
                            // and six hours give 10.
                            TimeSpan t = Convert.ToDateTime(dr["EndDate"]) - Convert.ToDateTime(dr["StartDate"]);
                            double NrOfDays = Math.Truncate(t.TotalDays);
                            myRow2["DayDifference"] = NrOfDays;
                            // NumberCalls counts this meter's task-linked readings within the
                            // range, repeating the main query's filter for each meter.
                            myRow2["NumberCalls"] = Convert.ToInt32(db.getDataField2(String.Format("Select count(*) from tblServiceEquipmentMeterReading Where lngSEMID ={3} And dtmReadingDate Between {0}{1}{0} And {0}{2}{0} And lngServiceTaskID is not null",
                            strSQLSpecial, Convert.ToDateTime(dsRecords.tblSettings[0].startdate).ToString("yyyy-MM-dd"),
                            Convert.ToDateTime(dsRecords.tblSettings[0].enddate).ToString("yyyy-MM-dd"), dr["lngSEMID"].ToString())));
                            dsEquip.tblServiceEquipmentMeter.AddtblServiceEquipmentMeterRow(myRow2);
                        }
                        dr.Close();

                        // The customer cache is shared across tasks, so a customer is fetched once
                        // for all of its units.
                        DataRow[] CompanyName = dsEquip.tblCustomers.Select(String.Format("CustomerID= '{0}'", strCustID));
                        if (CompanyName.Length == 0)
                        {
                            SQLstring = string.Format("SELECT {0} FROM tblCustomers WHERE (((tblCustomers.CustomerID)='{1}'))", db.tblCustomers_FieldList, strCustID.Replace("'", "''"));
                            dr = db.getDataReader(cmd, SQLstring);
                            dr.Read();
                            if (dr.HasRows)
                            {
                                DataSetEquipment.tblCustomersRow myRow4 = dsEquip.tblCustomers.NewtblCustomersRow();
                                for (int i = 0; i < dr.FieldCount; i++)
                                {
                                    myRow4[i] = dr.GetValue(i);
                                }
                                dsEquip.tblCustomers.AddtblCustomersRow(myRow4);
                            }
                            dr.Close();
                        }
                    }
                    catch (Exception ex)
                    {
                        // A failed lookup for one unit is logged with the last main query text,
                        // and the loop goes on to the next task.
                        Program.WriteError(String.Format("EquipmentCommon.doXML_MEAN{0}\r\n SQL = {1}", ex.Message, SQLstring));
                        dr.Close();
                    }
                }
                catch (ConstraintException ex)
                {
                    dr.Close();
                }
                catch (Exception ex)
                {
                    Program.WriteError(String.Format("EquipmentCommon.doXML_MEAN{0}\r\n SQL = {1}", ex.Message, SQLstring));
                    dr?.Close();
                }
            }

            // Adds the same single parameter row as the other methods, with blank settings left
            // unset.
            if (dsRecords.tblSettings.Rows.Count > 0)
            {
                DataSetEquipment.tblMiscellaneousRow myRow3 = dsEquip.tblMiscellaneous.NewtblMiscellaneousRow();

                if (!string.IsNullOrEmpty(dsRecords.tblSettings[0].agingdate))
                {
                    myRow3[0] = Convert.ToDateTime(dsRecords.tblSettings[0].agingdate);
                }

                if (!string.IsNullOrEmpty(dsRecords.tblSettings[0].startdate))
                {
                    myRow3[1] = Convert.ToDateTime(dsRecords.tblSettings[0].startdate);
                }

                if (!string.IsNullOrEmpty(dsRecords.tblSettings[0].enddate))
                {
                    myRow3[2] = Convert.ToDateTime(dsRecords.tblSettings[0].enddate);
                }

                if (!string.IsNullOrEmpty(dsRecords.tblSettings[0].laborburden))
                {
                    myRow3[3] = long.Parse(dsRecords.tblSettings[0].laborburden);
                }

                dsEquip.tblMiscellaneous.AddtblMiscellaneousRow(myRow3);
            }
            else
            {
            }

            switch (sFunctionName)
            {
                case "":
                    break;
                default:
                    break;
            }

            if (dsEquip == null)
                return;

            string strFolder2 = Path.GetDirectoryName(Assembly.GetAssembly(typeof(Program)).CodeBase).Remove(0, 6);

            if (Program.sListeningFolder == string.Empty || Program.sListeningFolder == null)
                Program.sListeningFolder = strFolder2;

            // Applies the same rule as the other methods: a blank name or dashboardInventory
            // becomes dashboardService.
            if (Program.sSharedFileName == string.Empty || Program.sSharedFileName == null || Program.sSharedFileName == "dashboardInventory")
                Program.sSharedFileName = "dashboardService";

            using (FileStream stm = new System.IO.FileStream(String.Format("{0}{1}.xml", Program.sListeningFolder + "\\", Program.sSharedFileName), FileMode.Create))
            {
                // Writes the data set together with its schema, replacing whatever the previous
                // report left in the file.
                dsEquip.WriteXml(stm, XmlWriteMode.WriteSchema);
            }

            cn.Dispose();
            cmd.Dispose();
            dsEquip.Dispose();
        }

        /// <summary>
        /// Returns true when the unit is on an active contract. It checks first for the unit as the
        /// contract's own unit and then, if none is found, as an accessory, treating any non-empty
        /// first value as a match. Any exception is logged and reported as false, so a failed
        /// lookup marks the unit as not under contract.
        /// </summary>
        private static bool checkForSEC(string SEID)
        {
            bool blEmpty = false;
            String SQLstring = "";
            try
            {

                SQLstring = String.Format("SELECT tblServiceEquipmentContract.lngSECID FROM tblServiceEquipmentContract WHERE (((tblServiceEquipmentContract.lngSEID)={0}) AND ((tblServiceEquipmentContract.ysnActive)<>0))",SEID);
                blEmpty = string.IsNullOrEmpty(db.getDataField2(SQLstring));

                if (blEmpty)
                {
                    // The accessory check runs only when the direct check found nothing, so a unit
                    // that is both a main unit and an accessory costs a single query.
                    SQLstring = String.Format("SELECT tblServiceEquipmentContract.lngSECID FROM tblServiceEquipmentContract INNER JOIN tblServiceEquipmentContractAccessory ON tblServiceEquipmentContract.lngSECID = tblServiceEquipmentContractAccessory.lngSECID WHERE (((tblServiceEquipmentContract.ysnActive)<>0) AND ((tblServiceEquipmentContractAccessory.lngSEID)={0}))", SEID);
                    blEmpty = string.IsNullOrEmpty(db.getDataField2(SQLstring));
                }
                // Negating the empty-result flag gives the under-contract answer.
                return !blEmpty;
            }
            catch (Exception ex)
            {
                Program.WriteError(String.Format("EquipmentCommon.checkForSEC{0}\r\n SQL = {1}", ex.Message, SQLstring));
                return false;

            }
        }
    }
}
