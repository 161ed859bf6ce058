/*
 * Builds a DataSetContractReports from the contract keys listed in a DataSetStandardReport and
 * writes it, schema included, as an XML file in Program.sListeningFolder named after
 * Program.sSharedFileName. doXML_withFilter opens one OleDb connection. Unless sFunctionName is
 * SEC_INV_DOCSOL, which fills only the invoice-based monthly tables, it loads for each contract
 * the contract row, customers, primary equipment, accessories, contract meters, tasks and
 * expenses, then adds technicians, time entries, providers and parts for the loaded tasks, and
 * finishes with reading or click totals chosen by substrings of sFunctionName. The private helpers
 * share that connection and the dataset being built, and several skip rows already present so
 * repeated IDs load once. doIncidentCheck_withFilter instead writes incident rows for equipment,
 * accessories and meters that disagree with their contract, to the same file name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.IO;
using System.Data.OleDb;
using System.Windows.Forms;

namespace ZenriLia
{
    /// <summary>
    /// Static helpers with no fields of their own; what they share passes through parameters, the
    /// db class and Program's static folder and file-name fields, which both public methods may
    /// overwrite with defaults.
    /// </summary>
    class ContractCommon
    {
        /// <summary>
        /// Entry point for the contract reports. An sFunctionName of exactly SEC_INV_DOCSOL runs
        /// only the invoice-based monthly tables. Any other name loads each contract in
        /// dsRecords.tblRecords; _NOACCESSORY, _SINGLELINE, LIABILITY and a SEC_INV_WELLAREN prefix
        /// switch extra steps on, and READS, CLICKSUSEDDATE or CLICKSUSED choose the meter totals
        /// at the end. lngExtendedCheck equal to 1 adds tasks, technicians, time and parts. Most
        /// per-contract errors are reported through Program.WriteError, and the loop then moves to
        /// the next contract.
        /// </summary>
        public static void doXML_withFilter(int lngStatusType, DataSetStandardReport dsRecords, int lngExtendedCheck, string sFunctionName)
        {
            string strSQL = "";
            string strCustomerID = "";
            string strCustomerID_Bill = "";
            Int64 lngSECID = 0;
            Int64 lngSEID = 0;
            DateTime dtCreated = new DateTime();
            DateTime dtTaskEntryDate;
            TimeSpan timeSpan;
            string strProviderID = "";
            Int64 lngServiceTaskTechID = 0;
            int lngServiceTaskID;
            double dblLbrHrs = 0;
            double dblTravHrs = 0;
            double dblBLbrHrs = 0;
            double dblBTravHrs = 0;
            double dblBaseFrequency = 0;
            double dblOneTimeCharge = 0;
            bool ysnBilled = false;
            DateTime dtmDateAdded = DateTime.MinValue;
            double dblAutoIncrease = 0;
            double dblRenewalIncrease = 0;
            bool ysnRepeatX = false;
            bool ysnOneTimeBilledX = false;
            string strTermsCon = "";
            int numlines = 0;
            int lngMCMNID = 0;
            string strMeterName = "N/A";
            string strMeterLocation = "";
            // These values build the current equipment's tblMetersSingleLine row: the Black fields
            // come from a meter named BLACK or MONO and the Color fields from any other meter
            // name. They are reset before each piece of equipment, so when no meter matches, the
            // start-reading texts stay N/A, the clicks texts stay empty and the numbers stay 0.
            Int64 lngStartReading = 0;
            double dblOverage = 0;
            Int64 lngSegFrom = 0;
            string strClicksIncStart = "N/A";
            string strClicksIncEnd = "N/A";
            Int64 lngSegTo = 0;
            double dblOverageEnd = 0;
            string strClicksIncText = "";
            string strCheckClicks = "";
            string sDateChar;
            long lngClicksIncluded = 0;
            // Suffix added to a single-line clicks text. It becomes INTERVAL when a
            // non-consolidated primary meter has an interval allowance above zero, and it is
            // cleared only when the next equipment starts, so it also tags the later meters of the
            // same equipment.
            string sInterval = "";
            
            // SQL date literals are wrapped in # when db.iDatabaseType is 1 and in single quotes
            // otherwise; the delimiter is passed on to the date-filtered helpers.
            if (db.iDatabaseType == 1)
            {
                sDateChar = "#";
            }
            else
            {
                sDateChar = "'";
            }

            // The dataset every step adds to; it is written out and disposed at the end of the
            // method.
            DataSetContractReports dsXML = new DataSetContractReports();
            // One connection serves the whole run, and the helpers that query through it create
            // their own commands on it instead of opening new connections.
            OleDbConnection dbConn = new OleDbConnection(db.ConnectionString);
            dbConn.Open();

            OleDbCommand dbCommand = new OleDbCommand();
            dbCommand.Connection = dbConn;

            // A second command, so the accessory loop can read each accessory's meters through dr2
            // while dr is still positioned on the accessory rows.
            OleDbCommand dbCommand2 = new OleDbCommand();
            dbCommand2.Connection = dbConn;

            OleDbDataReader dr = null;
            OleDbDataReader dr2 = null;

            // Document solutions invoices fill the monthly report tables for SEC_INV_DOCSOL
            if (sFunctionName.Equals("SEC_INV_DOCSOL"))
            {
                try
                {
                    // Only the invoice-based monthly tables are filled on this path. The contract
                    // loop, tasks and equipment addresses are skipped, but the reading, settings
                    // and file steps after the branch still run.
                    doDocumentSolutions(dsXML, dbCommand, dsRecords, dbConn, sDateChar);
                }
                catch (Exception ex)
                {
                    // A failure is reported with its full exception text, and the method still
                    // goes on to write the file.
                    Program.WriteError(string.Format("ContractCommon.doDocumentSolutions \r\n Error = {0}", ex.ToString()));
                }
            }
            else // all of the other datasets
            {
                // Each record's sLinkID is a contract key (lngSECID). Everything inside the try
                // belongs to one contract, so a failure drops only the rest of that contract.
                for (int i = 0; i < dsRecords.tblRecords.Count; i++)
                {
                    try
                    {
                        // A non-numeric sLinkID makes Int64.Parse throw FormatException. The
                        // general catch at the bottom of the loop reports it, and the loop moves
                        // to the next record.
                        lngSECID = Int64.Parse(dsRecords.tblRecords[i].sLinkID.ToString());

                        // Runs before db.tblSEC_FieldList is read to supply the column list of the
                        // contract SELECT. cntRow below is filled by position, so that list must
                        // line up with the first columns of tblServiceEquipmentContract in the
                        // typed dataset.
                        db.getSEC_FieldList();

                        strSQL = string.Format("SELECT {0} FROM tblServiceEquipmentContract ", db.tblSEC_FieldList);

                        strSQL += string.Format("WHERE (((tblServiceEquipmentContract.lngSECID)={0}))", lngSECID);

                        // Only the first row is read. If there is none, HasRows is false and the
                        // else branch just closes the reader.
                        dr = db.getDataReader(dbCommand, strSQL);
                        dr.Read();

                        if (dr.HasRows)
                        {
                            // Both flags are cleared for each contract. The ysnActive test below
                            // sets exactly one of them, and both are copied into ActiveContract
                            // and InactiveContract on every equipment row of this contract,
                            // primary or accessory.
                            ysnOneTimeBilledX = false;
                            ysnRepeatX = false;
                            strCustomerID_Bill = dr["strBillToID_PB"].ToString();
                            strCustomerID = dr["strCustomerID"].ToString();
                            lngSEID = Int64.Parse(dr["lngSEID"].ToString());
                            // These contract values are kept in locals because dr is closed and
                            // reused before the primary equipment row is built, and that row takes
                            // them as its columns 1 to 7.
                            dblBaseFrequency = Convert.ToDouble(dr["dblBaseCharge"]);
                            dblOneTimeCharge = Convert.ToDouble(dr["dblOneTimeCharge"]);
                            ysnBilled = Convert.ToBoolean(dr["ysnOneTimeBilled"]);
                            dtmDateAdded = Convert.ToDateTime(dr["dtmDateAdded"]);
                            dblAutoIncrease = Convert.ToDouble(dr["dblAutoIncrease"]);
                            dblRenewalIncrease = Convert.ToDouble(dr["dblRenewalIncrease"]);

                            if (Convert.ToBoolean(dr["ysnActive"]))
                            {
                                ysnRepeatX = true;
                            }
                            else
                            {
                                ysnOneTimeBilledX = true;
                            }

                            strTermsCon = dr["strContractID"].ToString();

                            // this adds the tblServiceEquipmentContract row that is currently being processed.
                            DataSetContractReports.tblServiceEquipmentContractRow cntRow = dsXML.tblServiceEquipmentContract.NewtblServiceEquipmentContractRow();
                            // Copies every reader column into the same position of the new row, so
                            // column h of the SELECT lands in column h of the typed table,
                            // whatever its name.
                            for (int h = 0; h < dr.FieldCount; h++)
                            {
                                cntRow[h] = dr.GetValue(h);
                            }
                            // CustomerShipToID takes the contract's own customer, while the region
                            // fields set below come from the bill-to customer.
                            cntRow["CustomerShipToID"] = strCustomerID;
                            
                            // Looks up the description of the contract template named by
                            // strContractID. sqlLiteral doubles quotes, so an ID that contains an
                            // apostrophe still forms a valid literal.
                            cntRow["TemplateDescription"] = db.getDataField2(string.Format("SELECT strDescription FROM tblContract WHERE (strContractID = '{0}')", sqlLiteral(strTermsCon)));
                           
                            // The row is added before any detail queries run, so later steps can
                            // find it with Select on lngSECID. If this add throws
                            // ConstraintException, the catch at the end of the loop closes dr and
                            // skips the contract without a report.
                            dsXML.tblServiceEquipmentContract.AddtblServiceEquipmentContractRow(cntRow);

                            dr.Close();

                            // Get the Bill To Customer's Region Information
                            // These are fixed fields in the tblServiceEquipmentContract table
                            strSQL = string.Format("SELECT tblRegion.strRegionID, tblRegion.strRegionName, tblCustomers.CustomerID FROM tblCustomers LEFT JOIN tblRegion ON tblCustomers.strRegionID = tblRegion.strRegionID WHERE (((tblCustomers.CustomerID)='{0}'))", sqlLiteral(strCustomerID_Bill) );
                            dr = db.getDataReader(dbCommand, strSQL);
                            dr.Read();
                            if (dr.HasRows)
                            {
                                // The contract row added above is the last row in the table, so
                                // Count - 1 addresses it. A bill-to customer without a region gets
                                // empty strings, because the LEFT JOIN's nulls turn into empty
                                // text through ToString.
                                int rowNum = dsXML.tblServiceEquipmentContract.Count - 1;
                                dsXML.tblServiceEquipmentContract[rowNum].CustomerRegionID = dr["strRegionID"].ToString();
                                dsXML.tblServiceEquipmentContract[rowNum].CustomerRegionName = dr["strRegionName"].ToString();
                            }
                            dr.Close();

                            // Both the bill-to and the ship-to customers are loaded. addCustomer
                            // skips an ID already in tblCustomers, so when both IDs are the same
                            // only one row results.
                            addCustomer(strCustomerID_Bill, dsXML, dbConn, sFunctionName);
                            addCustomer(strCustomerID, dsXML, dbConn, sFunctionName);

                            // Get the contract service equipment
                            // A constraint violation here will not cause the report to fail.
                            try
                            {
                                // Selects the contract's primary equipment together with its
                                // model, requester and PM fields, one row per equipment key.
                                strSQL = string.Format("SELECT tblServiceEquipment.strSerialNumber, tblServiceEquipment.strUnitID, tblServiceEquipment.strCustomerID, tblServiceEquipment.dtmMWEDate, tblServiceEquipment.strLocation, tblServiceEquipment.dtmInstallDate, tblServiceEquipment.ysnActive, tblServiceEquipment.strDescription, tblMCMN.strModelClass, tblMCMN.strModelNumber, tblServiceEquipment.strIPAddress, tblServiceEquipment.strSEEmail, tblServiceEquipment.dtmLastServiceDate, tblServiceEquipment.lngMCMNID, (isnull([tblRequester].[FirstName],'') + ' ' + isnull([tblRequester].[LastName],'')) as Requester,tblServiceEquipment.strPMPeriod, tblServiceEquipment.dtmPMLastDate, tblServiceEquipment.strLabourRateID, tblServiceEquipment.intPMFrequencyFlag ");
                                strSQL += "FROM tblMCMN INNER JOIN tblServiceEquipment ON tblMCMN.lngMCMNID = tblServiceEquipment.lngMCMNID LEFT OUTER JOIN tblRequester ON tblServiceEquipment.lngRequesterID = tblRequester.RequesterID ";
                                strSQL += string.Format("WHERE (((tblServiceEquipment.lngSEID)={0}))", lngSEID);

                                // Guard used before each reuse of dr: the single reader variable
                                // serves every query in the loop, so a reader left open by an
                                // earlier step is closed before the next query is issued.
                                if (!(dr.IsClosed))
                                {
                                    dr.Close();
                                }
                                dr = db.getDataReader(dbCommand, strSQL);

                                dr.Read();
                                if (dr.HasRows)
                                {
                                    // The model ID is kept for the meter-location lookup used by
                                    // SEC_MB_CLICKSUSEDDATE; each accessory overwrites it later.
                                    lngMCMNID = Convert.ToInt32(dr["lngMCMNID"]);

                                    // Resets the single-line accumulators, so this equipment's row
                                    // does not inherit values from the last equipment of the
                                    // previous contract.
                                    lngStartReading = 0;
                                    strClicksIncStart = "N/A";
                                    strClicksIncText = "";
                                    lngClicksIncluded = 0;
                                    dblOverage = 0;
                                    lngSegFrom = 0;
                                    strClicksIncEnd = "N/A";
                                    strCheckClicks = "";
                                    lngSegTo = 0;
                                    dblOverageEnd = 0;
                                    sInterval = "";

                                    // The attached-equipment row is filled by position: columns 0
                                    // to 8 describe the contract link and 9 to 20 follow the SE
                                    // columns of the SELECT. The typed table's column order must
                                    // match these indices.
                                    DataSetContractReports.tblAttachedEquipmentRow attRow = dsXML.tblAttachedEquipment.NewtblAttachedEquipmentRow();

                                    // add contract specific columns
                                    attRow[0] = lngSECID;
                                    attRow[1] = lngSEID;
                                    attRow[2] = dblBaseFrequency;
                                    attRow[3] = dblOneTimeCharge;
                                    attRow[4] = ysnBilled;
                                    attRow[5] = dtmDateAdded;
                                    attRow[6] = dblAutoIncrease;
                                    attRow[7] = dblRenewalIncrease;
                                    // Column 8 is the primary flag: 1 for the contract's own
                                    // equipment and 0 for accessories, matching the 0 AS [Primary]
                                    // in the accessory query.
                                    attRow[8] = 1;

                                    // add SE specific columns in the order of the Select
                                    attRow[9] = dr["strSerialNumber"].ToString();
                                    attRow[10] = dr["strUnitID"].ToString();
                                    attRow[11] = dr["strCustomerID"].ToString();

                                    // A null date turns into an empty string through ToString, so
                                    // the column is left null instead of making Convert.ToDateTime
                                    // throw. The same test guards every nullable date below.
                                    if (!string.IsNullOrEmpty(dr["dtmMWEDate"].ToString()))
                                    {
                                        attRow[12] = Convert.ToDateTime(dr["dtmMWEDate"]);
                                    }

                                    attRow[13] = dr["strLocation"].ToString();

                                    if (!string.IsNullOrEmpty(dr["dtmInstallDate"].ToString()))
                                    {
                                        attRow[14] = Convert.ToDateTime(dr["dtmInstallDate"]);
                                    }

                                    // ysnActive is converted without a null test.
                                    // Convert.ToBoolean on a DBNull throws, and the general catch
                                    // reports that exception and drops the rest of this contract.
                                    attRow[15] = Convert.ToBoolean(dr["ysnActive"]);
                                    attRow[16] = dr["strDescription"].ToString();
                                    attRow[17] = dr["strModelClass"].ToString();
                                    attRow[18] = dr["strModelNumber"].ToString();
                                    attRow[19] = dr["strIPAddress"].ToString();
                                    attRow[20] = dr["strSEEmail"].ToString();

                                    if (!string.IsNullOrEmpty(dr["dtmLastServiceDate"].ToString()))
                                    {
                                        attRow["dtmLastServiceDate"] = Convert.ToDateTime(dr["dtmLastServiceDate"]);
                                    }

                                    // ContractType carries the contract's strContractID, the same
                                    // value used to look up TemplateDescription.
                                    attRow["ContractType"] = strTermsCon;
                                    attRow["ActiveContract"] = ysnRepeatX;
                                    attRow["InactiveContract"] = ysnOneTimeBilledX;

                                    // The SQL builds the requester as first name, a space and last
                                    // name, with missing parts as empty strings, so equipment
                                    // without a requester gets a single space.
                                    attRow["Requester"] = dr["Requester"].ToString();

                                    attRow["strPMPeriod"] = dr["strPMPeriod"].ToString();
                                    
                                    if (!string.IsNullOrEmpty(dr["dtmPMLastDate"].ToString()))
                                    {
                                        attRow["dtmPMLastDate"] = Convert.ToDateTime(dr["dtmPMLastDate"]);
                                    }

                                    attRow["strLabourRateID"] = dr["strLabourRateID"].ToString();
                                    // The raw reader value is assigned, so a null flag stays
                                    // DBNull in the row.
                                    attRow["intPMFrequencyFlag"] = dr["intPMFrequencyFlag"];

                                    dsXML.tblAttachedEquipment.AddtblAttachedEquipmentRow(attRow);
                                    // The equipment's own customer is loaded as well, since it can
                                    // differ from the contract's bill-to and ship-to customers.
                                    addCustomer(dr["strCustomerID"].ToString(), dsXML, dbConn, sFunctionName);
                                }

                                dr.Close();

                                // Meters of this equipment, with the consolidated-group values and
                                // the included-click allowances taken from left-joined tables, so
                                // a meter without a group or allowance still returns, with nulls.
                                // Columns that the loop below does not handle by name are copied
                                // by position, so this column order must match
                                // tblServiceEquipmentContractMeter.
                                strSQL = "SELECT tblServiceEquipmentContractMeter.lngSECMID, tblServiceEquipmentContractMeter.lngSEMID, tblServiceEquipmentContractMeter.lngSECID, tblServiceEquipmentContractMeter.ysnConsolidated, tblServiceEquipmentContractMeter.lngSECMConID, tblServiceEquipmentContractMeter.intNumDaysCallBuffer, tblServiceEquipmentContractMeter.lngStartMeterReading, tblServiceEquipmentContractMeter.dblYieldWarningPercentage, tblServiceEquipmentContractMeter.lngAlertDays, tblServiceEquipmentContractMeter.dblOverage, tblServiceEquipmentContractMeter.dblAutoIncrease, tblServiceEquipmentContractMeter.dblRenewalIncrease, ";
                                strSQL += "tblServiceEquipmentMeter.strMeterLocation, tblServiceEquipmentMeter.strMeterName, tblServiceEquipmentContractMeterConsolidated.strMeterName AS ConsMeter, tblServiceEquipmentContractMeterConsolidated.intNumDaysCallBuffer AS ConsBufferDays, tblServiceEquipmentContractMeterConsolidated.dblOverage AS ConOverage, tblServiceEquipmentContractMeterIncluded.lngClicksIncludedInterval, tblServiceEquipmentContractMeterIncluded.lngClicksIncludedTerm, tblServiceEquipmentContractMeterConsolidatedIncluded.lngClicksIncludedTerm AS ConClicksTerm, tblServiceEquipmentContractMeterConsolidatedIncluded.lngClicksIncludedInterval AS ConClicksInterval ";
                                strSQL += "FROM (((tblServiceEquipmentContractMeter INNER JOIN tblServiceEquipmentMeter ON tblServiceEquipmentContractMeter.lngSEMID = tblServiceEquipmentMeter.lngSEMID) LEFT JOIN tblServiceEquipmentContractMeterConsolidated ON tblServiceEquipmentContractMeter.lngSECMConID = tblServiceEquipmentContractMeterConsolidated.lngSECMConID) LEFT JOIN tblServiceEquipmentContractMeterIncluded ON tblServiceEquipmentContractMeter.lngSECMID = tblServiceEquipmentContractMeterIncluded.lngSECMID) LEFT JOIN tblServiceEquipmentContractMeterConsolidatedIncluded ON tblServiceEquipmentContractMeterConsolidated.lngSECMConID = tblServiceEquipmentContractMeterConsolidatedIncluded.lngSECMConID ";

                                // Both keys must match, so meters of this equipment that belong to
                                // other contracts are left out.
                                strSQL += string.Format("WHERE (((tblServiceEquipmentMeter.lngSEID)={0}) AND ((tblServiceEquipmentContractMeter.lngSECID)={1}))", lngSEID, lngSECID);

                                if (!(dr.IsClosed))
                                {
                                    dr.Close();
                                }
                                dr = db.getDataReader(dbCommand, strSQL);

                                // Each meter adds one contract-meter row and one equipment-meter
                                // row. In single-line mode the meter's values are also folded into
                                // the black or colour accumulators.
                                while (dr.Read())
                                {
                                    // Location and name are cleared for each meter because the
                                    // equipment-meter row below uses them even if this meter's
                                    // columns never set them.
                                    strMeterLocation = "";
                                    strMeterName = "";
                                    int xSEMID = 0;

                                    DataSetContractReports.tblServiceEquipmentContractMeterRow tblServiceEquipmentContractMeterRow = dsXML.tblServiceEquipmentContractMeter.NewtblServiceEquipmentContractMeterRow();
                                    DataSetContractReports.tblServiceEquipmentMeterRow tblServiceEquipmentMeterRow;
                                    // Walks every column by position. Named columns get the
                                    // special handling below, and all others are copied to the
                                    // same position in the typed row.
                                    for (int y = 0; y < dr.FieldCount; y++)
                                    {
                                        // need field equal to strMeterLocation
                                        if (dr.GetName(y) == "strMeterLocation")
                                        {
                                            // An sFunctionName of exactly SEC_MB_CLICKSUSEDDATE
                                            // takes the location from the model's meter
                                            // definition, matched by lngMCMNID and meter name.
                                            // Every other report uses the location stored on the
                                            // equipment meter.
                                            if (sFunctionName.Equals("SEC_MB_CLICKSUSEDDATE"))
                                            {
                                                strMeterLocation = db.getDataField2(string.Format("SELECT strLocation FROM tblMCMNMeter WHERE lngMCMNID={0} AND strMeterName='{1}'",lngMCMNID, sqlLiteral(dr["strMeterName"].ToString()) ));
                                            }
                                            else
                                            {
                                                strMeterLocation = dr["strMeterLocation"].ToString();
                                            }
                                            tblServiceEquipmentContractMeterRow["MeterLocation"] = strMeterLocation;
                                        }
                                        else if (dr.GetName(y) == "strMeterName")
                                        {
                                            strMeterName = dr["strMeterName"].ToString();
                                            tblServiceEquipmentContractMeterRow["strMeterName"] = strMeterName;
                                        }
                                        else if (dr.GetName(y) == "lngClicksIncludedInterval" || dr.GetName(y) == "lngClicksIncludedTerm")
                                        {
                                            // This branch runs once for each of the two allowance
                                            // columns and writes the same result both times. For a
                                            // meter outside a group, the term allowance is written
                                            // first and an interval allowance above zero replaces
                                            // it. Term 5000 with interval 1000 gives 1000 and sets
                                            // sInterval, term 5000 with interval 0 gives 5000, and
                                            // two nulls leave lngClicksIncluded null.
                                            if (!Convert.ToBoolean(dr["ysnConsolidated"]))
                                            {
                                                if (!string.IsNullOrEmpty(dr["lngClicksIncludedTerm"].ToString()))
                                                {
                                                    tblServiceEquipmentContractMeterRow["lngClicksIncluded"] = Convert.ToInt32(dr["lngClicksIncludedTerm"]);
                                                }
                                                if (!string.IsNullOrEmpty(dr["lngClicksIncludedInterval"].ToString()))
                                                {
                                                    if (Convert.ToInt32(dr["lngClicksIncludedInterval"]) > 0)
                                                    {
                                                        tblServiceEquipmentContractMeterRow["lngClicksIncluded"] = Convert.ToInt32(dr["lngClicksIncludedInterval"]);
                                                        sInterval = "INTERVAL";
                                                    }
                                                }
                                            }
                                        }
                                        else if (dr.GetName(y) == "ConsMeter")
                                        {
                                            tblServiceEquipmentContractMeterRow["sConsMeterName"] = dr["ConsMeter"].ToString();
                                        }
                                        else if (dr.GetName(y) == "intNumDaysCallBuffer" || dr.GetName(y) == "ConsBufferDays")
                                        {
                                            // Buffer days come from the consolidated group when
                                            // the meter belongs to one, otherwise from the meter
                                            // itself. A null in the chosen column makes
                                            // Convert.ToInt32 throw.
                                            if (!Convert.ToBoolean(dr["ysnConsolidated"]))
                                            {
                                                tblServiceEquipmentContractMeterRow["intNumDaysCallBuffer"] = Convert.ToInt32(dr["intNumDaysCallBuffer"]);
                                            }
                                            else
                                            {
                                                tblServiceEquipmentContractMeterRow["intNumDaysCallBuffer"] = Convert.ToInt32(dr["ConsBufferDays"]);
                                            }
                                        }
                                        else if (dr.GetName(y) == "dblOverage" || dr.GetName(y) == "ConOverage")
                                        {
                                            // The overage rate follows the same rule: the group's
                                            // rate for a consolidated meter and the meter's own
                                            // rate otherwise.
                                            if (!Convert.ToBoolean(dr["ysnConsolidated"]))
                                            {
                                                tblServiceEquipmentContractMeterRow["dblOverage"] = Convert.ToDouble(dr["dblOverage"]);
                                            }
                                            else
                                            {
                                                tblServiceEquipmentContractMeterRow["dblOverage"] = Convert.ToDouble(dr["ConOverage"]);
                                            }
                                        }
                                        else if (dr.GetName(y) == "ConClicksInterval" || dr.GetName(y) == "ConClicksTerm")
                                        {
                                            // For a consolidated meter, the group's interval
                                            // allowance is used when it is above zero, otherwise
                                            // the group's term allowance. If the group has no
                                            // interval value at all, nothing is written, even when
                                            // a term value exists. Example: ConClicksInterval 0
                                            // and ConClicksTerm 20000 give 20000.
                                            if (Convert.ToBoolean(dr["ysnConsolidated"]) && !string.IsNullOrEmpty(dr["ConClicksInterval"].ToString()))
                                            {
                                                if (Convert.ToInt32(dr["ConClicksInterval"]) > 0)
                                                {
                                                    tblServiceEquipmentContractMeterRow["lngClicksIncluded"] = Convert.ToInt32(dr["ConClicksInterval"]);
                                                }
                                                else
                                                {
                                                    tblServiceEquipmentContractMeterRow["lngClicksIncluded"] = Convert.ToInt32(dr["ConClicksTerm"]);
                                                }
                                            }
                                        }
                                        else
                                        {
                                            // Every other column, such as lngSECMID,
                                            // ysnConsolidated, lngStartMeterReading and
                                            // lngSECMConID, is copied to the same position in the
                                            // typed row.
                                            tblServiceEquipmentContractMeterRow[y] = dr.GetValue(y);
                                        }
                                    }

                                    // lngSEID is not among the meter columns selected, so it is
                                    // set from the current equipment before the row is added.
                                    xSEMID = Convert.ToInt32(dr["lngSEMID"]);
                                    tblServiceEquipmentContractMeterRow["lngSEID"] = lngSEID;
                                    dsXML.tblServiceEquipmentContractMeter.AddtblServiceEquipmentContractMeterRow(tblServiceEquipmentContractMeterRow);

                                    // Equipment-meter row by position: 0 is the meter ID, 1 the
                                    // equipment ID, 3 the location and 4 the name. Position 2 is
                                    // not set here.
                                    tblServiceEquipmentMeterRow = dsXML.tblServiceEquipmentMeter.NewtblServiceEquipmentMeterRow();
                                    tblServiceEquipmentMeterRow[3] = strMeterLocation;
                                    tblServiceEquipmentMeterRow[4] = strMeterName;
                                    tblServiceEquipmentMeterRow[0] = xSEMID;
                                    tblServiceEquipmentMeterRow[1] = lngSEID;
                                    dsXML.tblServiceEquipmentMeter.AddtblServiceEquipmentMeterRow(tblServiceEquipmentMeterRow);
                                    
                                    // _SINGLELINE is matched case-insensitively here, unlike
                                    // _NOACCESSORY and LIABILITY further down.
                                    if (sFunctionName.ToUpper().Contains("_SINGLELINE"))
                                    {
                                        // Meter names BLACK or MONO, in any letter case, feed the
                                        // Black fields, and any other name feeds the Color fields.
                                        // When two meters fall on the same side, the later one
                                        // overwrites the earlier.
                                        if (strMeterName.ToUpper().Equals("BLACK") || strMeterName.ToUpper().Equals("MONO"))
                                        {
                                            dblOverage = Convert.ToDouble(tblServiceEquipmentContractMeterRow["dblOverage"]);
                                            lngStartReading = Convert.ToInt32(dr["lngStartMeterReading"]);
                                            strClicksIncStart = lngStartReading.ToString();
                                            // A null allowance counts as 0. The text joins the
                                            // number and a tag with no separator in the interval
                                            // case: 2000 with an interval allowance gives
                                            // 2000INTERVAL, a consolidated meter gives 2000
                                            // consol, and a term allowance alone gives 2000.
                                            lngClicksIncluded = tblServiceEquipmentContractMeterRow.IsNull("lngClicksIncluded") ? 0 : Convert.ToInt32(tblServiceEquipmentContractMeterRow["lngClicksIncluded"]);
                                            strClicksIncText = lngClicksIncluded.ToString() + (Convert.ToBoolean(dr["ysnConsolidated"]) ? " consol" : sInterval);
                                        }
                                        else
                                        {
                                            // The colour side mirrors the black one: lngSegFrom
                                            // and strClicksIncEnd hold the start reading, and
                                            // lngSegTo and strCheckClicks hold the allowance.
                                            dblOverageEnd = Convert.ToDouble(tblServiceEquipmentContractMeterRow["dblOverage"]);
                                            lngSegFrom = Convert.ToInt32(dr["lngStartMeterReading"]);
                                            strClicksIncEnd = lngSegFrom.ToString();
                                            lngSegTo = tblServiceEquipmentContractMeterRow.IsNull("lngClicksIncluded") ? 0 : Convert.ToInt32(tblServiceEquipmentContractMeterRow["lngClicksIncluded"]);
                                            strCheckClicks = lngSegTo.ToString() + (Convert.ToBoolean(dr["ysnConsolidated"]) ? " consol" : sInterval);
                                        }
                                    }
                                }

                                dr.Close();
                                // One single-line row is written per primary equipment after all
                                // its meters are seen. Without matching meters it still gets the
                                // reset defaults.
                                if (sFunctionName.ToUpper().Contains("_SINGLELINE"))
                                {
                                    DataSetContractReports.tblMetersSingleLineRow tblMetersSingleLineRow = dsXML.tblMetersSingleLine.NewtblMetersSingleLineRow();
                                    tblMetersSingleLineRow["lngSECID"] = lngSECID;
                                    tblMetersSingleLineRow["lngSEID"] = lngSEID;
                                    tblMetersSingleLineRow["BlackCPC"] = dblOverage;
                                    tblMetersSingleLineRow["BlackStartReading"] = lngStartReading;
                                    tblMetersSingleLineRow["BlackStartReadingText"] = strClicksIncStart;
                                    tblMetersSingleLineRow["BlackClicksIncludedText"] = strClicksIncText;
                                    tblMetersSingleLineRow["BlackClicksIncluded"] = lngClicksIncluded;

                                    tblMetersSingleLineRow["ColorCPC"] = dblOverageEnd;
                                    tblMetersSingleLineRow["ColorStartReading"] = lngSegFrom;
                                    tblMetersSingleLineRow["ColorStartReadingText"] = strClicksIncEnd;
                                    tblMetersSingleLineRow["ColorClicksIncludedText"] = strCheckClicks;
                                    tblMetersSingleLineRow["ColorClicksIncluded"] = lngSegTo;
                                    dsXML.tblMetersSingleLine.AddtblMetersSingleLineRow(tblMetersSingleLineRow);
                                }
                            }
                            catch (System.Data.ConstraintException)
                            {
                                // A ConstraintException in the equipment or meter steps ends only
                                // those steps: dr is closed, and the contract carries on with
                                // accessories, tasks and expenses.
                                dr.Close();
                            }
                            // Case-sensitive test; reports whose name contains _NOACCESSORY skip
                            // the accessory equipment and its meters.
                            if (!sFunctionName.Contains("_NOACCESSORY"))
                            {
                                try
                                {
                                    // Accessories on the contract, joined to their equipment,
                                    // model and requester. The columns follow the primary
                                    // equipment layout, with the accessory value in place of the
                                    // base charge.
                                    strSQL = "SELECT tblServiceEquipmentContractAccessory.lngSECID, tblServiceEquipmentContractAccessory.lngSEID, tblServiceEquipmentContractAccessory.dblAccessoryValue, tblServiceEquipmentContractAccessory.dblOneTimeCharge, tblServiceEquipmentContractAccessory.ysnOneTimeBilled, tblServiceEquipmentContractAccessory.dtmDateAdded, tblServiceEquipmentContractAccessory.dblAutoIncrease, tblServiceEquipmentContractAccessory.dblRenewalIncrease, 0 AS [Primary], tblServiceEquipment.strSerialNumber, tblServiceEquipment.strUnitID, tblServiceEquipment.strCustomerID, tblServiceEquipment.dtmMWEDate, tblServiceEquipment.strLocation, tblServiceEquipment.dtmInstallDate, tblServiceEquipment.ysnActive, tblServiceEquipment.strDescription, tblMCMN.strModelClass, tblMCMN.strModelNumber, tblServiceEquipment.strIPAddress, tblServiceEquipment.strSEEmail, tblServiceEquipment.dtmLastServiceDate, tblServiceEquipment.lngMCMNID, (isnull([tblRequester].[FirstName],'') + ' ' + isnull([tblRequester].[LastName],'')) as Requester, tblServiceEquipment.strPMPeriod, tblServiceEquipment.dtmPMLastDate, tblServiceEquipment.strLabourRateID, tblServiceEquipment.intPMFrequencyFlag ";
                                    strSQL += "FROM tblMCMN INNER JOIN (tblServiceEquipment INNER JOIN tblServiceEquipmentContractAccessory ON tblServiceEquipment.lngSEID = tblServiceEquipmentContractAccessory.lngSEID) ON tblMCMN.lngMCMNID = tblServiceEquipment.lngMCMNID LEFT OUTER JOIN tblRequester ON tblServiceEquipment.lngRequesterID = tblRequester.RequesterID ";
                                    strSQL += string.Format("WHERE (((tblServiceEquipmentContractAccessory.lngSECID)={0}))", lngSECID);

                                    if (!(dr.IsClosed))
                                    {
                                        dr.Close();
                                    }
                                    dr = db.getDataReader(dbCommand, strSQL);


                                    // Each accessory gets its own attached-equipment row, its
                                    // meters and, in single-line mode, its own single-line row.
                                    // All of them carry the contract flags read from the contract
                                    // row.
                                    while (dr.Read())
                                    {

                                        // Overwrites the model ID, so the meter-location lookup
                                        // below uses this accessory's model.
                                        lngMCMNID = Convert.ToInt32(dr["lngMCMNID"]);

                                        lngStartReading = 0;
                                        strClicksIncStart = "N/A";
                                        strClicksIncText = "";
                                        lngClicksIncluded = 0;
                                        dblOverage = 0;
                                        lngSegFrom = 0;
                                        strClicksIncEnd = "N/A";
                                        strCheckClicks = "";
                                        lngSegTo = 0;
                                        dblOverageEnd = 0;
                                        sInterval = "";

                                        DataSetContractReports.tblAttachedEquipmentRow attRow = dsXML.tblAttachedEquipment.NewtblAttachedEquipmentRow();

                                        // add contract specific columns
                                        attRow[0] = lngSECID;
                                        // The contract-link columns come from the accessory
                                        // record, so they differ per accessory. The date added may
                                        // be null here, in which case it is left unset.
                                        attRow[1] = Convert.ToInt32(dr["lngSEID"]);
                                        attRow[2] = Convert.ToDouble(dr["dblAccessoryValue"]);
                                        attRow[3] = Convert.ToDouble(dr["dblOneTimeCharge"]);
                                        attRow[4] = Convert.ToBoolean(dr["ysnOneTimeBilled"]);
                                        if (!string.IsNullOrEmpty(dr["dtmDateAdded"].ToString()))
                                        {
                                            attRow[5] = Convert.ToDateTime(dr["dtmDateAdded"]);
                                        }
                                        attRow[6] = Convert.ToDouble(dr["dblAutoIncrease"]);
                                        attRow[7] = Convert.ToDouble(dr["dblRenewalIncrease"]);
                                        attRow[8] = 0;

                                        // add SE specific columns in the order of the Select
                                        attRow[9] = dr["strSerialNumber"].ToString();
                                        attRow[10] = dr["strUnitID"].ToString();
                                        attRow[11] = dr["strCustomerID"].ToString();

                                        if (!string.IsNullOrEmpty(dr["dtmMWEDate"].ToString()))
                                        {
                                            attRow[12] = Convert.ToDateTime(dr["dtmMWEDate"]);
                                        }

                                        attRow[13] = dr["strLocation"].ToString();

                                        if (!string.IsNullOrEmpty(dr["dtmInstallDate"].ToString()))
                                        {
                                            attRow[14] = Convert.ToDateTime(dr["dtmInstallDate"]);
                                        }

                                        attRow[15] = Convert.ToBoolean(dr["ysnActive"]);
                                        attRow[16] = dr["strDescription"].ToString();
                                        attRow[17] = dr["strModelClass"].ToString();
                                        attRow[18] = dr["strModelNumber"].ToString();
                                        attRow[19] = dr["strIPAddress"].ToString();
                                        attRow[20] = dr["strSEEmail"].ToString();

                                        if (!string.IsNullOrEmpty(dr["dtmLastServiceDate"].ToString()))
                                        {
                                            attRow["dtmLastServiceDate"] = Convert.ToDateTime(dr["dtmLastServiceDate"]);
                                        }

                                        attRow["ContractType"] = strTermsCon;
                                        attRow["ActiveContract"] = ysnRepeatX;
                                        attRow["InactiveContract"] = ysnOneTimeBilledX;

                                        attRow["Requester"] = dr["Requester"].ToString();

                                        attRow["strPMPeriod"] = dr["strPMPeriod"].ToString();
                                        if (!string.IsNullOrEmpty(dr["dtmPMLastDate"].ToString()))
                                        {
                                            attRow["dtmPMLastDate"] = Convert.ToDateTime(dr["dtmPMLastDate"]);
                                        }

                                        attRow["strLabourRateID"] = dr["strLabourRateID"].ToString();
                                        attRow["intPMFrequencyFlag"] = dr["intPMFrequencyFlag"];

                                        dsXML.tblAttachedEquipment.AddtblAttachedEquipmentRow(attRow);

                                        // The accessory's customer is loaded as well; addCustomer
                                        // skips it if it is already present.
                                        addCustomer(dr["strCustomerID"].ToString(), dsXML, dbConn, sFunctionName);

                                        // Same meter query as for the primary equipment, filtered
                                        // on this accessory's lngSEID. It runs through dbCommand2
                                        // and dr2 because dr is still iterating the accessories.
                                        strSQL = "SELECT tblServiceEquipmentContractMeter.lngSECMID, tblServiceEquipmentContractMeter.lngSEMID, tblServiceEquipmentContractMeter.lngSECID, tblServiceEquipmentContractMeter.ysnConsolidated, tblServiceEquipmentContractMeter.lngSECMConID, tblServiceEquipmentContractMeter.intNumDaysCallBuffer, tblServiceEquipmentContractMeter.lngStartMeterReading, tblServiceEquipmentContractMeter.dblYieldWarningPercentage, tblServiceEquipmentContractMeter.lngAlertDays, tblServiceEquipmentContractMeter.dblOverage, tblServiceEquipmentContractMeter.dblAutoIncrease, tblServiceEquipmentContractMeter.dblRenewalIncrease, ";
                                        strSQL += "tblServiceEquipmentMeter.strMeterLocation, tblServiceEquipmentMeter.strMeterName, tblServiceEquipmentContractMeterConsolidated.strMeterName AS ConsMeter, tblServiceEquipmentContractMeterConsolidated.intNumDaysCallBuffer AS ConsBufferDays, tblServiceEquipmentContractMeterConsolidated.dblOverage AS ConOverage, tblServiceEquipmentContractMeterIncluded.lngClicksIncludedInterval, tblServiceEquipmentContractMeterIncluded.lngClicksIncludedTerm, tblServiceEquipmentContractMeterConsolidatedIncluded.lngClicksIncludedTerm AS ConClicksTerm, tblServiceEquipmentContractMeterConsolidatedIncluded.lngClicksIncludedInterval AS ConClicksInterval ";
                                        strSQL += "FROM (((tblServiceEquipmentContractMeter INNER JOIN tblServiceEquipmentMeter ON tblServiceEquipmentContractMeter.lngSEMID = tblServiceEquipmentMeter.lngSEMID) LEFT JOIN tblServiceEquipmentContractMeterConsolidated ON tblServiceEquipmentContractMeter.lngSECMConID = tblServiceEquipmentContractMeterConsolidated.lngSECMConID) LEFT JOIN tblServiceEquipmentContractMeterIncluded ON tblServiceEquipmentContractMeter.lngSECMID = tblServiceEquipmentContractMeterIncluded.lngSECMID) LEFT JOIN tblServiceEquipmentContractMeterConsolidatedIncluded ON tblServiceEquipmentContractMeterConsolidated.lngSECMConID = tblServiceEquipmentContractMeterConsolidatedIncluded.lngSECMConID ";
                                        strSQL += string.Format("WHERE (((tblServiceEquipmentMeter.lngSEID)={0}) AND ((tblServiceEquipmentContractMeter.lngSECID)={1}))", Convert.ToInt32(dr["lngSEID"]), lngSECID);


                                        // dr2 is null before the first accessory. After that, the
                                        // previous accessory's reader is closed before the next
                                        // query.
                                        if (dr2 != null)
                                        {
                                            if (!(dr2.IsClosed))
                                            {
                                                dr2.Close();
                                            }
                                        }
                                        dr2 = db.getDataReader(dbCommand2, strSQL);

                                        // The per-meter handling mirrors the primary loop above,
                                        // with the same column rules and black/colour split, and
                                        // lngSEID taken from the current accessory row in dr.
                                        while (dr2.Read())
                                        {
                                            strMeterLocation = "";
                                            strMeterName = "";
                                            int xSEMID = 0;

                                            DataSetContractReports.tblServiceEquipmentContractMeterRow tblServiceEquipmentContractMeterRow = dsXML.tblServiceEquipmentContractMeter.NewtblServiceEquipmentContractMeterRow();
                                            DataSetContractReports.tblServiceEquipmentMeterRow tblServiceEquipmentMeterRow;
                                            for (int y = 0; y < dr2.FieldCount; y++)
                                            {
                                                // need field equal to strMeterLocation
                                                if (dr2.GetName(y) == "strMeterLocation")
                                                {
                                                    if (sFunctionName.Equals("SEC_MB_CLICKSUSEDDATE"))
                                                    {
                                                        strMeterLocation = db.getDataField2(string.Format("SELECT strLocation FROM tblMCMNMeter WHERE lngMCMNID={0} AND strMeterName='{1}'", lngMCMNID, sqlLiteral(dr2["strMeterName"].ToString())));
                                                    }
                                                    else
                                                    {
                                                        strMeterLocation = dr2["strMeterLocation"].ToString();
                                                    }

                                                    tblServiceEquipmentContractMeterRow["MeterLocation"] = strMeterLocation;
                                                }
                                                else if (dr2.GetName(y) == "strMeterName")
                                                {
                                                    strMeterName = dr2["strMeterName"].ToString();
                                                    tblServiceEquipmentContractMeterRow["strMeterName"] = strMeterName;
                                                }
                                                else if (dr2.GetName(y) == "lngClicksIncludedInterval" || dr2.GetName(y) == "lngClicksIncludedTerm")
                                                {
                                                    if (!Convert.ToBoolean(dr2["ysnConsolidated"]))
                                                    {
                                                        if (!string.IsNullOrEmpty(dr2["lngClicksIncludedTerm"].ToString()))
                                                        {
                                                            tblServiceEquipmentContractMeterRow["lngClicksIncluded"] = Convert.ToInt32(dr2["lngClicksIncludedTerm"]);
                                                        }
                                                        if (!string.IsNullOrEmpty(dr2["lngClicksIncludedInterval"].ToString()))
                                                        {
                                                            if (Convert.ToInt32(dr2["lngClicksIncludedInterval"]) > 0)
                                                            {
                                                                tblServiceEquipmentContractMeterRow["lngClicksIncluded"] = Convert.ToInt32(dr2["lngClicksIncludedInterval"]);
                                                            }
                                                        }
                                                    }
                                                }
                                                else if (dr2.GetName(y) == "ConsMeter")
                                                {
                                                    tblServiceEquipmentContractMeterRow["sConsMeterName"] = dr2["ConsMeter"].ToString();
                                                }
                                                else if (dr2.GetName(y) == "intNumDaysCallBuffer" || dr2.GetName(y) == "ConsBufferDays")
                                                {
                                                    if (!Convert.ToBoolean(dr2["ysnConsolidated"]))
                                                    {
                                                        tblServiceEquipmentContractMeterRow["intNumDaysCallBuffer"] = Convert.ToInt32(dr2["intNumDaysCallBuffer"]);
                                                    }
                                                    else
                                                    {
                                                        tblServiceEquipmentContractMeterRow["intNumDaysCallBuffer"] = Convert.ToInt32(dr2["ConsBufferDays"]);
                                                    }
                                                }
                                                else if (dr2.GetName(y) == "dblOverage" || dr2.GetName(y) == "ConOverage")
                                                {
                                                    if (!Convert.ToBoolean(dr2["ysnConsolidated"]))
                                                    {
                                                        tblServiceEquipmentContractMeterRow["dblOverage"] = Convert.ToDouble(dr2["dblOverage"]);
                                                    }
                                                    else
                                                    {
                                                        tblServiceEquipmentContractMeterRow["dblOverage"] = Convert.ToDouble(dr2["ConOverage"]);
                                                    }
                                                }
                                                else if (dr2.GetName(y) == "ConClicksInterval" || dr2.GetName(y) == "ConClicksTerm")
                                                {
                                                    if (Convert.ToBoolean(dr2["ysnConsolidated"]))
                                                    {

                                                        if (!string.IsNullOrEmpty(dr2["ConClicksInterval"].ToString()))
                                                        {
                                                            if (Convert.ToInt32(dr2["ConClicksInterval"]) > 0)
                                                            {
                                                                tblServiceEquipmentContractMeterRow["lngClicksIncluded"] = Convert.ToInt32(dr2["ConClicksInterval"]);
                                                            }
                                                            else
                                                            {
                                                                tblServiceEquipmentContractMeterRow["lngClicksIncluded"] = Convert.ToInt32(dr2["ConClicksTerm"]);
                                                            }
                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    tblServiceEquipmentContractMeterRow[y] = dr2.GetValue(y);
                                                }
                                            }
                                            xSEMID = Convert.ToInt32(dr2["lngSEMID"]);
                                            // The equipment ID comes from the outer accessory
                                            // reader, which stays on the current accessory while
                                            // dr2 is read.
                                            tblServiceEquipmentContractMeterRow["lngSEID"] = Convert.ToInt32(dr["lngSEID"]);
                                            dsXML.tblServiceEquipmentContractMeter.AddtblServiceEquipmentContractMeterRow(tblServiceEquipmentContractMeterRow);

                                            tblServiceEquipmentMeterRow = dsXML.tblServiceEquipmentMeter.NewtblServiceEquipmentMeterRow();
                                            tblServiceEquipmentMeterRow[0] = xSEMID;
                                            tblServiceEquipmentMeterRow[1] = Convert.ToInt32(dr["lngSEID"]);
                                            tblServiceEquipmentMeterRow[3] = strMeterLocation;
                                            tblServiceEquipmentMeterRow[4] = strMeterName;
                                            dsXML.tblServiceEquipmentMeter.AddtblServiceEquipmentMeterRow(tblServiceEquipmentMeterRow);
                                            
                                            if (sFunctionName.ToUpper().Contains("_SINGLELINE"))
                                            {
                                                if (strMeterName.ToUpper().Equals("BLACK") || strMeterName.ToUpper().Equals("MONO"))
                                                {
                                                    dblOverage = Convert.ToDouble(tblServiceEquipmentContractMeterRow["dblOverage"]);
                                                    lngStartReading = Convert.ToInt32(dr2["lngStartMeterReading"]);
                                                    strClicksIncStart = lngStartReading.ToString();
                                                    lngClicksIncluded = Convert.ToInt32(tblServiceEquipmentContractMeterRow["lngClicksIncluded"]);
                                                    strClicksIncText = lngClicksIncluded.ToString() + (Convert.ToBoolean(dr2["ysnConsolidated"]) ? " consol" : sInterval);
                                                }
                                                else
                                                {
                                                    dblOverageEnd = Convert.ToDouble(tblServiceEquipmentContractMeterRow["dblOverage"]);
                                                    lngSegFrom = Convert.ToInt32(dr2["lngStartMeterReading"]);
                                                    strClicksIncEnd = lngSegFrom.ToString();
                                                    lngSegTo = Convert.ToInt32(tblServiceEquipmentContractMeterRow["lngClicksIncluded"]);
                                                    strCheckClicks = lngSegTo.ToString() + (Convert.ToBoolean(dr2["ysnConsolidated"]) ? " consol" : sInterval);
                                                }
                                            }
                                        }

                                        // dr2 is closed before the accessory's single-line row is
                                        // built, so the next accessory can reuse dbCommand2.
                                        dr2.Close();
                                        // One single-line row per accessory, keyed by the contract
                                        // and the accessory's equipment ID.
                                        if (sFunctionName.ToUpper().Contains("_SINGLELINE"))
                                        {
                                            DataSetContractReports.tblMetersSingleLineRow tblMetersSingleLineRow = dsXML.tblMetersSingleLine.NewtblMetersSingleLineRow();
                                            tblMetersSingleLineRow["lngSECID"] = lngSECID;
                                            tblMetersSingleLineRow["lngSEID"] = Convert.ToInt32(dr["lngSEID"]);
                                            tblMetersSingleLineRow["BlackCPC"] = dblOverage;
                                            tblMetersSingleLineRow["BlackStartReading"] = lngStartReading;
                                            tblMetersSingleLineRow["BlackStartReadingText"] = strClicksIncStart;
                                            tblMetersSingleLineRow["BlackClicksIncludedText"] = strClicksIncText;
                                            tblMetersSingleLineRow["BlackClicksIncluded"] = lngClicksIncluded;

                                            tblMetersSingleLineRow["ColorCPC"] = dblOverageEnd;
                                            tblMetersSingleLineRow["ColorStartReading"] = lngSegFrom;
                                            tblMetersSingleLineRow["ColorStartReadingText"] = strClicksIncEnd;
                                            tblMetersSingleLineRow["ColorClicksIncludedText"] = strCheckClicks;
                                            tblMetersSingleLineRow["ColorClicksIncluded"] = lngSegTo;
                                            dsXML.tblMetersSingleLine.AddtblMetersSingleLineRow(tblMetersSingleLineRow);
                                        }
                                    }
                                    // Closed once every accessory has been handled.
                                    dr.Close();
                                }
                                catch (System.Data.ConstraintException)
                                {
                                    // A ConstraintException among the accessories ends the
                                    // accessory steps for this contract. The contract row stays,
                                    // and processing continues with tasks and expenses.
                                    dr.Close();
                                }
                            }
                            // Tasks are loaded only when lngExtendedCheck is exactly 1.
                            // Technicians and parts for those tasks are loaded after the contract
                            // loop.
                            if (lngExtendedCheck == 1)
                            {
                                db.getTask_FieldList();
                                // db.tblTask_FieldList, read after db.getTask_FieldList, supplies
                                // the task columns. They are followed by service code, priority,
                                // two zero placeholders and the meter reading. The LEFT JOIN to
                                // meter readings returns one row per reading, so a task with
                                // several readings comes back several times, and each copy goes
                                // through the add below.
                                strSQL = string.Format("SELECT {0}, tblServiceTaskType.strServiceCode, tblPriorityCodes.PriorityDescription, 0 AS TaskLabHrs, 0 AS TravLabHrs, tblServiceEquipmentMeterReading.lngMeterReading, tblServiceEquipmentMeterReading.dtmReadingDate ", db.tblTask_FieldList);
                                strSQL += "FROM (tblPriorityCodes INNER JOIN (tblServiceTaskType INNER JOIN tblServiceTask ON tblServiceTaskType.lngServiceTaskTypeID = tblServiceTask.lngServiceTaskTypeID) ON tblPriorityCodes.PriorityID = tblServiceTask.lngPriorityID) LEFT JOIN tblServiceEquipmentMeterReading ON tblServiceTask.lngServiceTaskID = tblServiceEquipmentMeterReading.lngServiceTaskID ";
                                strSQL += string.Format("WHERE tblServiceTask.lngSECID={0}", lngSECID);

                                if (!(dr.IsClosed))
                                {
                                    dr.Close();
                                }
                                dr = db.getDataReader(dbCommand, strSQL);

                                // Each task row is handled in its own try, so a failure drops only
                                // that row and is reported with the task query.
                                while (dr.Read())
                                {
                                    try
                                    {
                                        DataSetContractReports.tblServiceTaskRow tskRow = dsXML.tblServiceTask.NewtblServiceTaskRow();

                                        // lngSEID is updated to the task's equipment when present.
                                        // The next contract reads it again from its own contract
                                        // row.
                                        if (!string.IsNullOrEmpty(dr["lngSEID"].ToString()))
                                        {
                                            lngSEID = Convert.ToInt32(dr["lngSEID"].ToString());
                                        }
                                        
                                        // Columns are copied by position, except the time-of-day
                                        // and pending-minutes columns, which are converted first.
                                        for (int x = 0; x <= dr.FieldCount - 1; x++)
                                        {
                                            if (!(dr["dtmServiceTaskStartDate"] == DBNull.Value))
                                            {
                                                dtTaskEntryDate = Convert.ToDateTime(dr["dtmServiceTaskStartDate"].ToString());
                                            }

                                            // Each stored time is turned into a DateTime through
                                            // db.addTimeToDate and written with ToLongTimeString,
                                            // so only the time of day reaches the row. dtCreated
                                            // is passed back as the base each time, so every call
                                            // starts from the value left by the previous time
                                            // column or task.
                                            if (dr.GetName(x) == "dblServiceTaskCreatedTime")
                                            {
                                                if (!string.IsNullOrEmpty(dr["dblServiceTaskCreatedTime"].ToString()))
                                                {
                                                    dtCreated = db.addTimeToDate(Convert.ToDouble(dr["dblServiceTaskCreatedTime"]), dtCreated);
                                                    tskRow[x] = dtCreated.ToLongTimeString();
                                                }
                                            }
                                            else if (dr.GetName(x) == "dblServiceTaskStartTime")
                                            {
                                                if (!string.IsNullOrEmpty(dr["dblServiceTaskStartTime"].ToString()))
                                                {
                                                    dtCreated = db.addTimeToDate(Convert.ToDouble(dr["dblServiceTaskStartTime"]), dtCreated);
                                                    tskRow[x] = dtCreated.ToLongTimeString();

                                                    timeSpan = db.getTimeSpan(Convert.ToDouble(dr["dblServiceTaskStartTime"]));
                                                }
                                            }
                                            else if (dr.GetName(x) == "dblServiceTaskEndTime")
                                            {
                                                if (!string.IsNullOrEmpty(dr["dblServiceTaskEndTime"].ToString()))   
                                                {
                                                    dtCreated = db.addTimeToDate(Convert.ToDouble(dr["dblServiceTaskEndTime"]), dtCreated);
                                                    tskRow[x] = dtCreated.ToLongTimeString();
                                                }
                                            }
                                            else if (dr.GetName(x) == "dblServiceTaskScheduledTime")
                                            {
                                                if (!string.IsNullOrEmpty(dr["dblServiceTaskScheduledTime"].ToString()))
                                                {
                                                    dtCreated = db.addTimeToDate(Convert.ToDouble(dr["dblServiceTaskScheduledTime"]), dtCreated);
                                                    tskRow[x] = dtCreated.ToLongTimeString();
                                                }
                                            }
                                            else if (dr.GetName(x) == "dblPendingMins")
                                            {
                                                if (!string.IsNullOrEmpty(dr["dblPendingMins"].ToString()))
                                                {
                                                    // Pending time is stored in minutes and reported in
                                                    // hours: 90 becomes 1.5. A null leaves the column
                                                    // unset.
                                                    tskRow[x] = Convert.ToDouble(dr["dblPendingMins"]) / 60;
                                                }
                                            }
                                            else
                                            {
                                                tskRow[x] = dr.GetValue(x);
                                            }

                                            numlines = x;
                                        }

                                        // Every task carries the bill-to customer of the contract
                                        // it was loaded for.
                                        tskRow["sBillToCustomerID"] = strCustomerID_Bill;

                                        dsXML.tblServiceTask.AddtblServiceTaskRow(tskRow);
                                    }
                                    catch (Exception ex)
                                    {
                                        // The error is reported with the task query, and the loop
                                        // goes on with the next row of dr.
                                        Program.WriteError(string.Format("ContractCommon.doXML{0}\r\n SQL = {1}", ex.Message, strSQL));
                                    }
                                }

                                numlines = 0;
                                dr.Close();
                            }



                            DataRow[] foundRows;
                            // Finds the contract row again by lngSECID. If no row is found,
                            // nothing below changes it.
                            foundRows = dsXML.tblServiceEquipmentContract.Select(string.Format("lngSECID= {0}", lngSECID));

                            if (foundRows.Length != 0)
                            {
                                // The open tasks' hours start at 0 and are added when the
                                // technicians are loaded below.
                                foundRows[0].SetField<double>("dblOpenTaskLaborHrs", 0);
                                foundRows[0].SetField<double>("dblOpenTaskTravelHrs", 0);

                                // Case-sensitive match on LIABILITY. The base and accessory
                                // charges are summed and passed to calculateIntervalValue with the
                                // billing period name and start date, and the result is stored in
                                // LiabilityValue.
                                if (sFunctionName.Contains("LIABILITY"))
                                {
                                    // Field<DateTime> and Field<Double> throw InvalidCastException
                                    // when the column is null. The general catch then reports the
                                    // error for this contract.
                                    DateTime startDate = foundRows[0].Field<DateTime>("dtmStartDate");
                                    double periodValue = foundRows[0].Field<Double>("dblBaseCharge") + foundRows[0].Field<Double>("dblAccessoryCharge");
                                    double liabilityValue = calculateIntervalValue(periodValue, foundRows[0].Field<string>("strBillingIntervalPeriod"), startDate, dsRecords);
                                    foundRows[0].SetField<double>("LiabilityValue", liabilityValue);
                                }                                
                            }
                            // Get the contract expense table
                            strSQL = string.Format("SELECT tblServiceEquipmentContractExpenses.lngSECID, tblServiceEquipmentContractExpenses.strName, tblServiceEquipmentContractExpenses.strDescription, tblServiceEquipmentContractExpenses.dblPrice, tblServiceEquipmentContractExpenses.dblCost, tblPaymentTypes.strMethod, tblServiceEquipmentContractExpenses.dQuantity, tblServiceEquipmentContractExpenses.dRetailPrice FROM tblServiceEquipmentContractExpenses LEFT OUTER JOIN tblPaymentTypes ON tblServiceEquipmentContractExpenses.lngPaymentTypeID = tblPaymentTypes.lngPaymentTypeID WHERE lngSECID={0}", lngSECID);
                            // Expenses of the contract, with the payment method name from a left
                            // join, so an expense without a payment type still appears. Rows are
                            // copied by position into tblExpenses.
                            dr = db.getDataReader(dbCommand, strSQL);
                            while (dr.Read())
                            {
                                DataSetContractReports.tblExpensesRow expRow;
                                expRow = dsXML.tblExpenses.NewtblExpensesRow();
                                for (int h = 0; h < dr.FieldCount; h++)
                                {
                                    expRow[h] = dr.GetValue(h);
                                }
                                dsXML.tblExpenses.AddtblExpensesRow(expRow);
                            }

                            dr.Close();
                        }
                        else
                        {
                            // No contract has this key, so nothing is added for the record.
                            dr.Close();
                        }
                    }
                    catch (System.Data.ConstraintException)
                    {
                        // A ConstraintException outside the inner catches drops the rest of this
                        // contract without a report.
                        dr.Close();
                    }
                    catch (Exception ex)
                    {
                        // Any other error is reported with the last SQL text built, and the loop
                        // goes on to the next record.
                        Program.WriteError(string.Format("ContractCommon.doXML{0}\r\n SQL = {1}", ex.Message, strSQL));
                        if (dr != null)
                        {
                            dr.Close();
                        }
                    }
                }

                // Second pass, after every contract is loaded: technicians, their time, providers
                // and parts for the tasks in tblServiceTask.
                if (lngExtendedCheck == 1)
                {
                    db.getServiceTaskTech_FieldList();
                    for (int k = 0; k < dsXML.tblServiceTask.Count; k++)
                    {
                        try
                        {
                            lngServiceTaskID = Convert.ToInt32(dsXML.tblServiceTask[k].lngServiceTaskID.ToString());

                            DataRow[] tskTech;
                            // Technicians are loaded only if none are in tblServiceTaskTech for
                            // this task ID yet. A task that appears in more than one task row
                            // therefore gets its technicians and hour totals only on its first
                            // row.
                            tskTech = dsXML.tblServiceTaskTech.Select(string.Format("lngServiceTaskID={0}", lngServiceTaskID));

                            if (tskTech.Length == 0)
                            {
                                // Billed and actual totals restart for each task.
                                dblBLbrHrs = 0;
                                dblBTravHrs = 0;
                                double dblTaskLbrHrs = 0;
                                double dblTaskTravHrs = 0;
                                strSQL = string.Format("SELECT {0} FROM tblServiceTaskTech WHERE (((tblServiceTaskTech.lngServiceTaskID)={1}))", db.tblServiceTaskTech_FieldList, lngServiceTaskID);
                                if (!(dr.IsClosed))
                                {
                                    dr.Close();
                                }
                                dr = db.getDataReader(dbCommand, strSQL);
                                while (dr.Read())
                                {
                                    DataSetContractReports.tblServiceTaskTechRow tskTechRow;
                                    tskTechRow = dsXML.tblServiceTaskTech.NewtblServiceTaskTechRow();

                                    // The provider and technician keys are read first because the
                                    // two time helpers and addProviders need them.
                                    strProviderID = dr["strProviderID"].ToString();
                                    lngServiceTaskTechID = Int64.Parse(dr["lngServiceTaskTechID"].ToString());
                                    // Billed hours come straight from the technician record.
                                    // Actual hours are summed from that technician's travel and
                                    // labour entries, which the helpers also copy into their own
                                    // tables. Example: two technicians with 2.0 and 1.5 labour
                                    // hours give the task 3.5 actual labour hours.
                                    dblBLbrHrs += Convert.ToDouble(dr["dblBilledLabourHours"]);
                                    dblBTravHrs += Convert.ToDouble(dr["dblBilledTravelHours"]);
                                    dblTravHrs = addTechTravelTime(lngServiceTaskTechID, dsXML, dbConn);
                                    dblLbrHrs = addTechLaborTime(lngServiceTaskTechID, dsXML, dbConn);
                                    dblTaskLbrHrs += dblLbrHrs;
                                    dblTaskTravHrs += dblTravHrs;

                                    // addProviders skips a provider already in tblProviders, so a
                                    // technician who appears on many tasks adds one provider row.
                                    addProviders(strProviderID, dsXML, dbConn);

                                    // The last two reader columns are never copied. A column named
                                    // SSMA_TimeStamp is skipped as well, leaving its position
                                    // unset, and the rest are copied by position.
                                    for (int j = 0; j < dr.FieldCount - 2; j++)
                                    {
                                        if (dr.GetName(j) != "SSMA_TimeStamp")
                                        {
                                            tskTechRow[j] = dr.GetValue(j);
                                            numlines = j;
                                        }
                                    }

                                    // The technician's own actual hours, as returned by the two
                                    // helpers for this technician record.
                                    tskTechRow["dblTechLaborHrs"] = dblLbrHrs;
                                    tskTechRow["dblTechTravelHrs"] = dblTravHrs;

                                    dsXML.tblServiceTaskTech.AddtblServiceTaskTechRow(tskTechRow);
                                }

                                dr.Close();
                                numlines = 0;

                                // The task row receives its technicians' actual and billed sums.
                                dsXML.tblServiceTask[k].dblTaskLaborActHrs = dblTaskLbrHrs;
                                dsXML.tblServiceTask[k].dblTaskTravelActHrs = dblTaskTravHrs;

                                dsXML.tblServiceTask[k].dblTaskLaborBilledHrs = dblBLbrHrs;
                                dsXML.tblServiceTask[k].dblTaskTravelBilledHrs = dblBTravHrs;

                                // An open task's billed hours are added to its own contract.
                                if (dsXML.tblServiceTask[k].ysnOpen)
                                {
                                    // Select(...)[0] throws when the contract row is missing, and
                                    // the catch reports that for this task. Example: two open
                                    // tasks on one contract with 1.0 and 2.5 billed labour hours
                                    // leave dblOpenTaskLaborHrs at 3.5.
                                    DataRow rowContract = dsXML.tblServiceEquipmentContract.Select(string.Format("lngSECID= {0}", dsXML.tblServiceTask[k].lngSECID))[0];
                                    rowContract.SetField<double>("dblOpenTaskLaborHrs", rowContract.Field<double>("dblOpenTaskLaborHrs") + dblBLbrHrs);
                                    rowContract.SetField<double>("dblOpenTaskTravelHrs", rowContract.Field<double>("dblOpenTaskTravelHrs") + dblBTravHrs);
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            // A failing task is reported, and the next task is processed.
                            Program.WriteError(string.Format("ContractCommon.doXML{0}\r\n SQL = {1}", ex.Message, strSQL));
                        }
                    }
                    // parts used on each task
                    for (int i = 0; i < dsXML.tblServiceTask.Count; i++)
                    {
                        // Parts are queried for every task row, with no check for a task ID
                        // already seen.
                        lngServiceTaskID = Convert.ToInt32(dsXML.tblServiceTask[i].lngServiceTaskID.ToString());
                        // Because of the inner joins, only parts whose item is in inventory with a
                        // category come back. ysnUsed is a constant 1, and rows are copied by
                        // position into tblParts.
                        strSQL = "SELECT tblServiceTaskPartsUsed.lngTaskID, tblServiceTaskPartsUsed.strItemNumber, tblServiceTaskPartsUsed.strDescription, tblServiceTaskPartsUsedDetail.dblQuantity, 1 AS ysnUsed, tblServiceTaskPartsUsed.strUnit, tblServiceTaskPartsUsedDetail.dblPriceConverted, tblServiceTaskPartsUsedDetail.strWarehouseID, tblServiceTaskPartsUsed.ysnContract, tblServiceTaskPartsUsed.dblAvgRetail, tblServiceTaskPartsUsed.ysnEstimated, tblServiceTaskPartsUsedDetail.dblCost, tblServiceTaskPartsUsed.dblAvgCost, tblServiceTaskPartsUsedDetail.strSerialNumber, tblCategory.Name ";
                        strSQL += "FROM tblCategory INNER JOIN (tblInventory INNER JOIN (tblServiceTaskPartsUsed INNER JOIN tblServiceTaskPartsUsedDetail ON tblServiceTaskPartsUsed.lngLineNumber = tblServiceTaskPartsUsedDetail.lngLineNumber) ON tblInventory.ItemNumber = tblServiceTaskPartsUsed.strItemNumber) ON tblCategory.CategoryID = tblInventory.CategoryID ";
                        strSQL += string.Format("WHERE (((tblServiceTaskPartsUsed.lngTaskID)={0}))", lngServiceTaskID);

                        if (!(dr.IsClosed))
                        {
                            dr.Close();
                        }
                        dr = db.getDataReader(dbCommand, strSQL);
                        while (dr.Read())
                        {
                            DataSetContractReports.tblPartsRow parsRow;
                            parsRow = dsXML.tblParts.NewtblPartsRow();
                            for (int j = 0; j < dr.FieldCount; j++)
                            {
                                parsRow[j] = dr.GetValue(j);
                            }
                            dsXML.tblParts.AddtblPartsRow(parsRow);
                        }
                    }
                    dr.Close();
                }
                if (sFunctionName.StartsWith("SEC_INV_WELLAREN"))
                {
                    // For reports whose name starts with SEC_INV_WELLAREN, the latest invoice of
                    // each loaded contract is added to the monthly tables.
                    doDalneNex(dsXML, dbCommand);
                }
                // Every attached-equipment row, primary or accessory, gets the address fields of
                // its equipment's customer, with one query per row. An unknown customer leaves the
                // fields unset.
                for (int a = 0; a < dsXML.tblAttachedEquipment.Count; a++)
                {
                    string sCustID = dsXML.tblAttachedEquipment[a].strCustomerID.ToString();
                    strSQL = string.Format("SELECT tblCustomers.CompanyName, tblCustomers.Address1, tblCustomers.Address2, tblCustomers.City, tblCustomers.ZipCode, tblCustomers.Country, tblCustomers.EMail,tblCustomers.Phone,  tblCustomers.State FROM tblCustomers WHERE tblCustomers.CustomerID='{0}'", sqlLiteral(sCustID));
                    dr = db.getDataReader(dbCommand, strSQL);
                    dr.Read();
                    if (dr.HasRows)
                    {
                        dsXML.tblAttachedEquipment[a].sCompanyName = dr["CompanyName"].ToString();
                        dsXML.tblAttachedEquipment[a].sAddress1 = dr["Address1"].ToString();
                        dsXML.tblAttachedEquipment[a].sAddress2 = dr["Address2"].ToString();
                        dsXML.tblAttachedEquipment[a].sCity = dr["City"].ToString();
                        dsXML.tblAttachedEquipment[a].sZipCode = dr["ZipCode"].ToString();
                        dsXML.tblAttachedEquipment[a].sCountry = dr["Country"].ToString();
                        dsXML.tblAttachedEquipment[a].sEMail = dr["EMail"].ToString();
                        dsXML.tblAttachedEquipment[a].sPhone = dr["Phone"].ToString();
                        dsXML.tblAttachedEquipment[a].sState = dr["State"].ToString();
                    }
                    dr.Close();
                }
            }

            // The order of these tests matters: CLICKSUSEDDATE also contains CLICKSUSED, so it is
            // tested first, and a name containing READS uses only the readings branch. All three
            // tests are case-sensitive.
            if (sFunctionName.Contains("READS"))
            {
                // getSEReadings fills lngLastReading on the contract meters, and
                // getSingleLineReadings reads that column, so getSEReadings must run first.
                getSEReadings(dsXML, dbConn);
                if (sFunctionName.ToUpper().Contains("_SINGLELINE"))
                {
                    getSingleLineReadings(dsXML, dbConn);
                }
            }
            else if (sFunctionName.Contains("CLICKSUSEDDATE"))
            {
                // Clicks billed within the settings date range, using the date delimiter chosen at
                // the start.
                getClicksUsed_byDate(dsXML, dbConn, dsRecords, sDateChar);
            }
            else if (sFunctionName.Contains("CLICKSUSED"))
            {
                // Clicks billed over all time, with no date filter.
                getClicksUsed(dsXML, dbConn);
            }

            // Values from the first tblSettings row go into one tblMiscellaneous row by position:
            // 0 aging date, 1 start date, 2 end date, 3 labour burden. Empty strings leave the
            // column null.
            if (dsRecords.tblSettings.Rows.Count > 0)
            {
                DataSetContractReports.tblMiscellaneousRow tblMiscellaneousRow = dsXML.tblMiscellaneous.NewtblMiscellaneousRow();
                if (!string.IsNullOrEmpty(dsRecords.tblSettings[0].agingdate))
                {
                    tblMiscellaneousRow[0] = Convert.ToDateTime(dsRecords.tblSettings[0].agingdate);
                }
                if (!string.IsNullOrEmpty(dsRecords.tblSettings[0].startdate))
                {
                    tblMiscellaneousRow[1] = Convert.ToDateTime(dsRecords.tblSettings[0].startdate);
                }
                if (!string.IsNullOrEmpty(dsRecords.tblSettings[0].enddate))
                {
                    tblMiscellaneousRow[2] = Convert.ToDateTime(dsRecords.tblSettings[0].enddate);
                }
                if (!string.IsNullOrEmpty(dsRecords.tblSettings[0].laborburden))
                {
                    // The labour burden must be a whole number: 15 parses, while 15.5 makes
                    // Int64.Parse throw FormatException.
                    tblMiscellaneousRow[3] = Int64.Parse(dsRecords.tblSettings[0].laborburden);
                }
                dsXML.tblMiscellaneous.AddtblMiscellaneousRow(tblMiscellaneousRow);
            }

            if (dsXML == null)
            {
            }
            else
            {
                string getExecutablePath = Path.GetDirectoryName(System.Reflection.Assembly.GetAssembly(typeof(Program)).CodeBase).Remove(0, 6);
                // An empty or null folder falls back to the program's folder. The assignment goes
                // to a static field, so it stays in effect for later calls.
                if (Program.sListeningFolder == string.Empty || Program.sListeningFolder == null)
                {
                    Program.sListeningFolder = getExecutablePath;
                }
                // The file name defaults to dashboardService, which also replaces
                // dashboardInventory.
                if (Program.sSharedFileName == string.Empty || Program.sSharedFileName == null || Program.sSharedFileName == "dashboardInventory")
                {
                    Program.sSharedFileName = "dashboardService";
                }

                // FileMode.Create replaces an existing file of the same name, so each run
                // overwrites the previous output.
                using (FileStream sw = new FileStream(string.Format("{0}{1}.xml", Program.sListeningFolder + "\\", Program.sSharedFileName), FileMode.Create))
                {
                    // WriteSchema puts the table definitions into the file ahead of the data, so a
                    // reader can rebuild the typed tables.
                    dsXML.WriteXml(sw, XmlWriteMode.WriteSchema);
                }
                // The connection and command are released here, after the file is written.
                dbConn.Dispose();
                dbCommand.Dispose();
                dsXML.Dispose();
            }
        }


        /// <summary>
        /// Returns a charge for the span between the contract's anniversary in the aging year and
        /// the aging date. It is computed as a per-unit value, derived from dblPeriodValue and the
        /// billing period name, multiplied by a count of units.
        /// </summary>
        private static double calculateIntervalValue(double dblPeriodValue, string strBillingIntervalPeriod, DateTime dStartDate, DataSetStandardReport dsRecords)
        {
            // The start is the contract's month and day in the aging date's year. A 29 February
            // start in a non-leap aging year makes the DateTime constructor throw, and so does the
            // indexer when tblSettings has no row. Both happen before the try, so they reach the
            // caller.
            DateTime startDate = new DateTime(Convert.ToDateTime(dsRecords.tblSettings[0].agingdate).Year, dStartDate.Month, dStartDate.Day);
            DateTime endDate = Convert.ToDateTime(dsRecords.tblSettings[0].agingdate);
            int intervals = 0;
            double monthlyValue = 0;
            try
            {
                switch (strBillingIntervalPeriod)
                {
                    // Daily example: start 1 March, aging 31 March 2024, value 1200 gives 30 days;
                    // 1200 / 12 / 30 is 3.33 per day, so the result is 100.
                    case "Daily":
                        intervals = (endDate - startDate).Days;
                        monthlyValue = dblPeriodValue / 12 / 30;
                        break;
                    // Weekly and Bi-Weekly divide the day count with integer division: 20 days
                    // give 2 weeks or 1 fortnight.
                    case "Weekly":
                        intervals = (endDate - startDate).Days / 7;
                        monthlyValue = dblPeriodValue / 12 / 4;
                        break;
                    case "Bi-Weekly":
                        intervals = (endDate - startDate).Days / 14;
                        monthlyValue = dblPeriodValue / 12 / 8;
                        break;
                    // The month-based branches take the start month minus the aging month plus
                    // twelve times the year difference. The year difference is always 0 because
                    // both dates share the aging year, so the count is negative when the start
                    // month comes before the aging month. Monthly example: start June, aging
                    // March, value 1200 gives 3 × 100 = 300.
                    case "Monthly":
                        intervals = (startDate.Month - endDate.Month) + 12 * (startDate.Year - endDate.Year);
                        monthlyValue = dblPeriodValue / 12;
                        break;
                    case "Bi-Monthly":
                        intervals = ((startDate.Month - endDate.Month) + 12 * (startDate.Year - endDate.Year)) / 2;
                        monthlyValue = dblPeriodValue / 12 / 2;
                        break;
                    // Quarterly takes a third of the value per counted month: value 300 with a
                    // count of 2 gives 200.
                    case "Quarterly":
                        intervals = (startDate.Month - endDate.Month) + 12 * (startDate.Year - endDate.Year);
                        monthlyValue = dblPeriodValue / 3;
                        break;
                    // Bi-Annual halves the month count with integer division and multiplies by a
                    // twelfth of the value: a count of 5 becomes 2, so value 1200 gives 200.
                    case "Bi-Annual":
                        intervals = ((startDate.Month - endDate.Month) + 12 * (startDate.Year - endDate.Year)) / 2;
                        monthlyValue = dblPeriodValue / 12;
                        break;
                    case "Annual":
                        intervals = (startDate.Month - endDate.Month) + 12 * (startDate.Year - endDate.Year);
                        monthlyValue = dblPeriodValue / 12;
                        break;
                    // The multi-year periods spread the value over the years and then the months:
                    // 2 Years with value 2400 gives 100 per counted month.
                    case "2 Years":
                        intervals = (startDate.Month - endDate.Month) + 12 * (startDate.Year - endDate.Year);
                        monthlyValue = dblPeriodValue / 2 / 12;
                        break;
                    case "3 Years":
                        intervals = (startDate.Month - endDate.Month) + 12 * (startDate.Year - endDate.Year);
                        monthlyValue = dblPeriodValue / 3 / 12;
                        break;
                    case "4 Years":
                        intervals = (startDate.Month - endDate.Month) + 12 * (startDate.Year - endDate.Year);
                        monthlyValue = dblPeriodValue / 4 / 12;
                        break;
                    case "5 Years":
                        intervals = (startDate.Month - endDate.Month) + 12 * (startDate.Year - endDate.Year);
                        monthlyValue = dblPeriodValue / 5 / 12;
                        break;
                    case "10 Years":
                        intervals = (startDate.Month - endDate.Month) + 12 * (startDate.Year - endDate.Year);
                        monthlyValue = dblPeriodValue / 10 / 12;
                        break;
                    // Any other period name, including null or a name with different letter case,
                    // is handled like Annual.
                    default:
                        intervals = (startDate.Month - endDate.Month) + 12 * (startDate.Year - endDate.Year);
                        monthlyValue = dblPeriodValue / 12;
                        break;
                }
            }
            catch (Exception ex)
            {
                Program.WriteError(string.Format("ContractCommon.calculateIntervalValue {0}", ex.Message));
                return 0;
            }
            // The result is the unit count times the per-unit value.
            return monthlyValue * intervals;
        }

        /// <summary>
        /// Returns the total hours of one technician's travel entries and adds each entry to
        /// tblServiceTaskTravel. Its own command runs on the shared connection while the caller's
        /// technician reader is open.
        /// </summary>
        private static double addTechTravelTime(long lngServiceTaskTechID, DataSetContractReports ds, OleDbConnection dbConn)
        {
            double dblTime = 0.0;
            DateTime dt1 = DateTime.Now, dt2 = DateTime.Now;
            OleDbCommand dbCommand = new OleDbCommand();
            dbCommand.Connection = dbConn;

            // Seven columns are selected and copied by position, so tblServiceTaskTravel must
            // begin with these columns in this order.
            string strSQL = string.Format("SELECT lngKeyID,lngServiceTaskTechID,dtmStartDate,dblStartTime,dtmEndDate,dblEndTime,dblOverTimeHours FROM tblServiceTaskTravel WHERE (((tblServiceTaskTravel.lngServiceTaskTechID)={0}))", lngServiceTaskTechID);

            try
            {
                OleDbDataReader dr = db.getDataReader(dbCommand, strSQL);
                while (dr.Read())
                {
                    DataSetContractReports.tblServiceTaskTravelRow srvRow = ds.tblServiceTaskTravel.NewtblServiceTaskTravelRow();

                    // Only entries with an end date count toward the total; entries without one
                    // are still copied into the table. Each counted entry adds end minus start in
                    // hours, so an entry ending 2.5 hours after it starts adds 2.5.
                    if (!string.IsNullOrEmpty(dr["dtmEndDate"].ToString()))
                    {
                        dt1 = Convert.ToDateTime(dr["dtmEndDate"].ToString());
                        dt1 = db.addTimeToDate(Convert.ToDouble(dr["dblEndTime"]), dt1);

                        dt2 = Convert.ToDateTime(dr["dtmStartDate"].ToString());
                        dt2 = db.addTimeToDate(Convert.ToDouble(dr["dblStartTime"]), dt2);

                        TimeSpan ts = dt1.Subtract(dt2);
                        dblTime = dblTime + ts.TotalHours;
                    }
  
                    for (int h = 0; h < dr.FieldCount; h++)
                    {
                        srvRow[h] = dr.GetValue(h);
                        
                    }


                    ds.tblServiceTaskTravel.AddtblServiceTaskTravelRow(srvRow);
                }
                dr.Close();
                dbCommand.Dispose();
            }
            catch (Exception ex)
            {
                // On an error, the hours summed so far are returned, and the rows already added
                // stay in the table.
                Program.WriteError(string.Format("ContractCommon.addTechTravelTime{0}\r\n SQL = {1}", ex.Message, strSQL));

            }
            return dblTime;
        }

        /// <summary>
        /// Works like addTechTravelTime but over the labour entries. It returns the technician's
        /// labour hours and fills tblServiceTaskLabour.
        /// </summary>
        private static double addTechLaborTime(long lngServiceTaskTechID, DataSetContractReports ds, OleDbConnection dbConn)
        {
            double dblTime = 0.0;
            DateTime dt1 = DateTime.Now, dt2 = DateTime.Now;
            OleDbCommand dbCommand = new OleDbCommand();
            dbCommand.Connection = dbConn;

            // The same seven columns, read from tblServiceTaskLabour and copied by position into
            // the typed table.
            string strSQL = string.Format("SELECT lngKeyID,lngServiceTaskTechID,dtmStartDate,dblStartTime,dtmEndDate,dblEndTime,dblOverTimeHours FROM tblServiceTaskLabour WHERE (((tblServiceTaskLabour.lngServiceTaskTechID)={0}))", lngServiceTaskTechID);

            try
            {
                OleDbDataReader dr = db.getDataReader(dbCommand, strSQL);
                while (dr.Read())
                {
                    DataSetContractReports.tblServiceTaskLabourRow srvRow = ds.tblServiceTaskLabour.NewtblServiceTaskLabourRow();
                    
                    if (!string.IsNullOrEmpty(dr["dtmEndDate"].ToString()))
                    {
                        dt1 = Convert.ToDateTime(dr["dtmEndDate"].ToString());
                        dt1 = db.addTimeToDate(Convert.ToDouble(dr["dblEndTime"]), dt1);

                        dt2 = Convert.ToDateTime(dr["dtmStartDate"].ToString());
                        dt2 = db.addTimeToDate(Convert.ToDouble(dr["dblStartTime"]), dt2);

                        TimeSpan ts = dt1.Subtract(dt2);
                        dblTime = dblTime + ts.TotalHours;
                    }
                    for (int h = 0; h < dr.FieldCount; h++)
                    {
                        srvRow[h] = dr.GetValue(h);
                        
                    }


                    ds.tblServiceTaskLabour.AddtblServiceTaskLabourRow(srvRow);
                }
                dr.Close();
                dbCommand.Dispose();
            }
            catch (Exception ex)
            {
                // As with travel, a failure returns the partial sum.
                Program.WriteError(string.Format("ContractCommon.addTechLaborTime{0}\r\n SQL = {1}", ex.Message, strSQL));

            }
            return dblTime;
        }

        /// <summary>
        /// Adds a provider and its zone description once per run.
        /// </summary>
        private static void addProviders(string sProviderID, DataSetContractReports ds, OleDbConnection dbConn)
        {
            OleDbCommand dbCommand = new OleDbCommand();
            dbCommand.Connection = dbConn;

            DataRow[] techRow;
            // The doubled quotes from sqlLiteral are also how a quote is written inside a
            // DataTable.Select literal, so the same escaping serves this filter.
            techRow = ds.tblProviders.Select(string.Format("ProviderID='{0}'", sqlLiteral(sProviderID)));

            if (techRow.Length == 0)
            {
                db.getProvider_FieldList();
                // Placeholder {1} takes the provider field list and {0} the escaped provider ID.
                // The zone description lands in the position right after the provider fields when
                // rows are copied by position.
                string strSQL = string.Format("SELECT {1}, tblZone.strDescription FROM tblProviders LEFT JOIN tblZone ON tblProviders.strZoneID = tblZone.strZoneID WHERE (((tblProviders.ProviderID)='{0}'))", sqlLiteral(sProviderID), db.tblProvider_FieldList);

                try
                {
                    OleDbDataReader dr = db.getDataReader(dbCommand, strSQL);
                    while (dr.Read())
                    {
                        DataSetContractReports.tblProvidersRow provRow;
                        provRow = ds.tblProviders.NewtblProvidersRow();

                        for (int h = 0; h < dr.FieldCount; h++)
                        {
                            provRow[h] = dr.GetValue(h);
                        }
                        ds.tblProviders.AddtblProvidersRow(provRow);
                    }
                    dr.Close();
                    dbCommand.Dispose();
                }
                catch (Exception ex)
                {
                    Program.WriteError(string.Format("ServiceCommon.addProviders{0}\r\n SQL = {1}", ex.Message, strSQL));
                }
            }
        }

        /// <summary>
        /// For every loaded contract meter, stores the first reading ever, the highest reading
        /// recorded against a task, the latest reading and date, and the last billed reading and
        /// date. A query with no value leaves its column null.
        /// </summary>
        private static void getSEReadings(DataSetContractReports ds, OleDbConnection dbConn)
        {
            int i = 0;
            string strSQL = "", strAnswer = "";

            OleDbDataReader dr;

            OleDbCommand dbCommand = new OleDbCommand();
            dbCommand.Connection = dbConn;

            try
            {
                DataRow[] foundRows;
                // Select with an empty filter returns every row, so every contract meter of every
                // loaded contract is processed.
                foundRows = ds.tblServiceEquipmentContractMeter.Select("");

                // The try encloses the whole loop, so one failing meter stops the rest, while
                // meters already handled keep their values.
                foreach (DataRow contractEquipMeter in foundRows)
                {
                    int intSEMID = contractEquipMeter.Field<int>("lngSEMID");
                    int intSECID = contractEquipMeter.Field<int>("lngSECID");

                // Start Meter Reading
                strAnswer = db.getDataField(dbCommand, string.Format("SELECT Min(tblServiceEquipmentMeterReading.lngMeterReading) AS lngReading FROM tblServiceEquipmentMeterReading WHERE (((tblServiceEquipmentMeterReading.lngSEMID)={0}))", intSEMID));
                if (!string.IsNullOrEmpty(strAnswer))
                {
                    contractEquipMeter.SetField<Int32>("lngFirstReading", Convert.ToInt32(strAnswer));
                }

                // Last Service Reading
                strAnswer = db.getDataField(dbCommand, string.Format("SELECT Max(tblServiceEquipmentMeterReading.lngMeterReading) AS lngReading FROM tblServiceEquipmentMeterReading WHERE (((tblServiceEquipmentMeterReading.lngServiceTaskID) Is Not Null) AND ((tblServiceEquipmentMeterReading.lngSEMID)={0}))", intSEMID));
                if (!string.IsNullOrEmpty(strAnswer))
                {
                    contractEquipMeter.SetField<Int32>("lngLastServiceReading", Convert.ToInt32(strAnswer));
                }

                // Last Meter Reading
                strSQL = string.Format("SELECT Max(tblServiceEquipmentMeterReading.lngMeterReading) AS lngReading, Max(tblServiceEquipmentMeterReading.dtmReadingDate) as dtmReadingDate FROM tblServiceEquipmentMeterReading WHERE ((tblServiceEquipmentMeterReading.lngSEMID)={0})", intSEMID);
                // The highest reading and the latest date are separate MAX aggregates and can come
                // from different reading rows.
                dr = db.getDataReader(dbCommand, strSQL);
                dr.Read();
                // MAX over no rows still returns one row of nulls, so HasRows alone is not enough
                // and the reading is tested for empty too.
                if (dr.HasRows && !string.IsNullOrEmpty(dr["lngReading"].ToString()))
                {
                    contractEquipMeter.SetField<Int32>("lngLastReading", Convert.ToInt32(dr["lngReading"]));
                    contractEquipMeter.SetField<DateTime>("dtmLastReadingDate", Convert.ToDateTime(dr["dtmReadingDate"]));
                }
                dr.Close();

                // Last Billed Meter Reading
                strSQL = string.Format("SELECT Max(tblServiceEquipmentContractMeterLBMR.dtmReadingDate) AS dtmLBMR, Max(tblServiceEquipmentContractMeterLBMR.lngMeterReading) AS lngLBMR FROM tblServiceEquipmentContractMeterLBMR INNER JOIN tblServiceEquipmentContractMeter ON tblServiceEquipmentContractMeterLBMR.lngSECMID = tblServiceEquipmentContractMeter.lngSECMID WHERE (((tblServiceEquipmentContractMeter.lngSEMID)={0}) AND ((tblServiceEquipmentContractMeter.lngSECID)={1}))", intSEMID, intSECID);
                // The last billed values come from tblServiceEquipmentContractMeterLBMR for this
                // contract and meter; both are maxima taken independently.
                dr = db.getDataReader(dbCommand, strSQL);
                dr.Read();
                if (dr.HasRows)
                {
                    if (!string.IsNullOrEmpty(dr["lngLBMR"].ToString()))
                    {
                        contractEquipMeter.SetField<Int32>("lngLastBilledReading", Convert.ToInt32(dr["lngLBMR"]));
                        contractEquipMeter.SetField<DateTime>("dtmLastBilledReadingDate", Convert.ToDateTime(dr["dtmLBMR"]));
                    }
                }
                dr.Close();
                i = i + 1;
                }
                dbCommand.Dispose();
            }
            catch (Exception ex)
            {
                // strSQL is updated only for the two reader queries, so the reported query may be
                // an earlier one than the lookup that failed.
                Program.WriteError(string.Format("ContractCommon.getSEReadings{0}\r\n SQL = {1}", ex.Message, strSQL));
            }
        }

        /// <summary>
        /// Puts current readings and remaining clicks into the single-line rows. It relies on
        /// lngLastReading from getSEReadings and on the single-line rows built during the contract
        /// loop.
        /// </summary>
        private static void getSingleLineReadings(DataSetContractReports ds, OleDbConnection dbConn)
        {
            try
            {
                DataRow[] foundRows;
                foundRows = ds.tblServiceEquipmentContractMeter.Select("");

                foreach (DataRow contractEquipMeter in foundRows)
                {
                    int intSEMID = contractEquipMeter.Field<int>("lngSEMID");
                    int intSECID = contractEquipMeter.Field<int>("lngSECID");
                    int intSEID = contractEquipMeter.Field<int>("lngSEID");
                    string strMeterName = contractEquipMeter.Field<string>("strMeterName");
                    bool ysnConsolidated = contractEquipMeter.Field<bool>("ysnConsolidated");
                    // Field<Int32> throws when lngLastReading is null, as it is for a meter with
                    // no readings. This line is outside the inner try, so the outer catch reports
                    // the error and the remaining meters are skipped.
                    int intChgReading = contractEquipMeter.Field<Int32>("lngLastReading");
                    int intCurrReading = 0;
                    int intStartReading = 0;
                    int intClicksUsed = 0;
                    // A consolidated meter uses the whole group's usage: the sums of last and
                    // start readings over the meters that share lngSECMConID in the same contract.
                    // Example: last readings 12000 and 3000 with starts 10000 and 2000 give 3000
                    // clicks used for each meter of the group.
                    if (ysnConsolidated)
                    {
                        intCurrReading = Convert.ToInt32(ds.tblServiceEquipmentContractMeter.Compute("SUM(lngLastReading)", string.Format("lngSECMConID={0} AND lngSECID={1}", contractEquipMeter.Field<int>("lngSECMConID"), intSECID)).ToString());
                        intStartReading = Convert.ToInt32(ds.tblServiceEquipmentContractMeter.Compute("SUM(lngStartMeterReading)", string.Format("lngSECMConID={0} AND lngSECID={1}", contractEquipMeter.Field<int>("lngSECMConID"), intSECID)).ToString());
                        intClicksUsed = intCurrReading - intStartReading;
                    }
                    else
                    {
                        // A meter outside a group uses its own usage: start 10000 and last 12500
                        // give 2500.
                        intClicksUsed = contractEquipMeter.Field<int>("lngLastReading") - contractEquipMeter.Field<int>("lngStartMeterReading");
                    }

                    try
                    {
                        int intClicksRemaining = 0;
                        DataRow[] foundLines;
                        // Every single-line row with this equipment ID is updated, whichever
                        // contract it came from.
                        foundLines = ds.tblMetersSingleLine.Select(string.Format("lngSEID={0}", intSEID));
                        foreach (DataRow line in foundLines)
                        {
                            // The same name rule as when the row was built: BLACK or MONO update
                            // the Black fields, and any other name updates the Color fields.
                            if (strMeterName.ToUpper().Equals("BLACK") || strMeterName.ToUpper().Equals("MONO"))
                            {
                                line.SetField<int>("BlackCurrentReading", intChgReading);
                                line.SetField<string>("BlackCurrentReadingText", intChgReading.ToString());
                                // Remaining clicks are written only when an allowance exists. 5000
                                // included and 2500 used leave 2500; with 0 included the column
                                // stays unset. Usage above the allowance gives a negative value.
                                if (line.Field<int>("BlackClicksIncluded") > 0)
                                {
                                    intClicksRemaining = line.Field<int>("BlackClicksIncluded") - intClicksUsed;
                                    line.SetField<int>("BlackClicksRemaining", intClicksRemaining);
                                }
                            }
                            else
                            {
                                line.SetField<int>("ColorCurrentReading", intChgReading);
                                line.SetField<string>("ColorCurrentReadingText", intChgReading.ToString());
                                if (line.Field<int>("ColorClicksIncluded") > 0)
                                {
                                    intClicksRemaining = line.Field<int>("ColorClicksIncluded") - intClicksUsed;
                                    line.SetField<int>("ColorClicksRemaining", intClicksRemaining);
                                }
                            }
                        }

                    }
                    catch
                    {

                    }
                }
            }
            catch (Exception ex)
            {
                Program.WriteError(string.Format("ContractCommon.getSingleLineReadings{0}\r\n SQL = {1}", ex.Message, ""));
            }
        }

        /// <summary>
        /// For each contract meter, sums current minus last billed reading over the billing-detail
        /// lines of meter-billing invoices whose billing start falls between the settings start and
        /// end dates, and stores the sum in lngClicksUsed.
        /// </summary>
        private static void getClicksUsed_byDate(DataSetContractReports ds, OleDbConnection dbConn, DataSetStandardReport dsRecords, string sDateChar)
        {
            int i = 0;
            string strSQL = "", strAnswer = "";
            OleDbCommand dbCommand = new OleDbCommand();
            dbCommand.Connection = dbConn;

            try
            {
                DataRow[] foundRows;
                foundRows = ds.tblServiceEquipmentContractMeter.Select("");

                // As in getSEReadings, every contract meter is processed, and one failure ends the
                // loop.
                foreach (DataRow contractEquipMeter in foundRows)
                {
                    int intSEMID = contractEquipMeter.Field<int>("lngSEMID");
                    int intSECID = contractEquipMeter.Field<int>("lngSECID");

                    // Clicks used
                    strSQL = "SELECT SUM((tblInvoicePeriodBillingDetails.lngCurrentReading) - (tblInvoicePeriodBillingDetails.[lngLastBilledReading])) AS lngLevelClicks FROM tblInvoicePeriodBillingDetails INNER JOIN ";
                    strSQL += "tblServiceEquipmentContractMeterBilling ON tblInvoicePeriodBillingDetails.strInvoiceNumber = ";
                    strSQL += "tblServiceEquipmentContractMeterBilling.strInvoiceNumber WHERE ";
                    // The dates are written with DateTime's default ToString for the current
                    // culture, between the chosen delimiters. Between includes both end dates.
                    strSQL += string.Format("(tblServiceEquipmentContractMeterBilling.lngSECID={0}) AND (tblInvoicePeriodBillingDetails.lngSEMID={1}) AND (tblServiceEquipmentContractMeterBilling.dtmBillingStart Between {2}{3}{2} And {2}{4}{2}) ", intSECID, intSEMID, sDateChar, Convert.ToDateTime(dsRecords.tblSettings[0].startdate), Convert.ToDateTime(dsRecords.tblSettings[0].enddate));


                    strAnswer = db.getDataField(dbCommand, strSQL);
                    // A null sum, meaning no matching invoices, leaves lngClicksUsed null.
                    if (!string.IsNullOrEmpty(strAnswer))
                    {
                        contractEquipMeter.SetField<Int32>("lngClicksUsed", Convert.ToInt32(strAnswer));
                    }

                    i = i + 1;
                }
                dbCommand.Dispose();
            }
            catch (Exception ex)
            {
                Program.WriteError(string.Format("ContractCommon.getClicksUsed{0}\r\n SQL = {1}", ex.Message, strSQL));
            }
        }

        /// <summary>
        /// Fills the same column as getClicksUsed_byDate, but sums lngLevelClicks over all billing
        /// details of the contract and meter, with no date range.
        /// </summary>
        private static void getClicksUsed(DataSetContractReports ds, OleDbConnection dbConn)
        {
            int i = 0;
            string strSQL = "", strAnswer = "";
            OleDbCommand dbCommand = new OleDbCommand();
            dbCommand.Connection = dbConn;

            try
            {
                DataRow[] foundRows;
                foundRows = ds.tblServiceEquipmentContractMeter.Select("");

                foreach (DataRow contractEquipMeter in foundRows)
                {
                    int intSEMID = contractEquipMeter.Field<int>("lngSEMID");
                    int intSECID = contractEquipMeter.Field<int>("lngSECID");

                    // Clicks used
                    strSQL = "SELECT Sum(tblInvoicePeriodBillingDetails.lngLevelClicks) AS lngLevelClicks FROM tblInvoicePeriodBillingDetails ";
                    strSQL += string.Format("WHERE (((tblInvoicePeriodBillingDetails.lngSECID)={0}) AND ((tblInvoicePeriodBillingDetails.lngSEMID)={1}))", intSECID, intSEMID);


                    strAnswer = db.getDataField(dbCommand, strSQL);
                    if (!string.IsNullOrEmpty(strAnswer))
                    {
                        contractEquipMeter.SetField<Int32>("lngClicksUsed", Convert.ToInt32(strAnswer));
                    }

                    i = i + 1;
                }
                dbCommand.Dispose();
            }
            catch (Exception ex)
            {
                Program.WriteError(string.Format("ContractCommon.getClicksUsed{0}\r\n SQL = {1}", ex.Message, strSQL));
            }
        }

        /// <summary>
        /// Adds one tblCustomers row per customer ID. An ID already present is skipped and an
        /// unknown ID adds nothing, so repeated calls never create duplicates.
        /// </summary>
        private static void addCustomer(string sCustomerID, DataSetContractReports ds, OleDbConnection dbConn, string sFunctionName)
        {
            string strSQL = "";
            OleDbDataReader dr;
            OleDbCommand dbCommand = new OleDbCommand();
            dbCommand.Connection = dbConn;
            // The ID is escaped for the DataTable.Select filter, so an apostrophe in a customer ID
            // does not break the expression.
            DataRow[] techRow = ds.tblCustomers.Select(string.Format("CustomerID='{0}'", sqlLiteral(sCustomerID)));


            if (techRow.Length == 0)
            {
                try
                {
                    strSQL = "SELECT tblCustomers.CustomerID, tblCustomers.CompanyName, tblCustomers.TypeofCustomer, tblCustomers.Address1, tblCustomers.Address2, tblCustomers.City, tblCustomers.ZipCode, tblCustomers.Country, tblCustomers.strRegionID, tblCustomers.EMail, tblCustomers.TaxGroupID, tblCustomers.DiscountPercent, tblCustomers.Active, tblCustomers.QtyPricing, tblCustomers.PriceID, ";
                    strSQL +=   "tblCustomers.Comments, tblCustomers.ysnCreditHold, tblCustomers.strHeldBy, tblCustomers.dtmHeldDate, tblCustomers.strDefaultPaymentTerm, tblCustomers.Phone, tblCustomers.Fax, tblCustomers.OtherPhone, tblCustomers.ysnModified, tblCustomers.CreditLimit, tblCustomers.ysnSometimesBillto, tblCustomers.strAttention, tblCustomers.intLabourSurchargeFlag, tblCustomers.intTravelSurchargeFlag, tblCustomers.dblLabourSurcharge, ";
                    strSQL += "tblCustomers.dblTravelSurcharge, tblCustomers.strPhoneNumber, tblCustomers.strFaxNumber, tblCustomers.ysnExported, tblCustomers.State, tblCustomers.strSalesperson, tblCustomers.sCustomerPassword, tblCustomers.ysnWebActive, tblCustomers.lngPaymentTypeID, tblCustomers.intBillingMethod, tblCustomers.intLongDistance, tblCustomers.ysnProspect, tblCustomers.dtmStartDate, tblCustomers.strWebsite, tblCustomers.lngCurrencyID, tblCustomers.ysnVIP FROM tblCustomers ";
                    strSQL += string.Format("WHERE (((tblCustomers.CustomerID)='{0}'))", sqlLiteral(sCustomerID));

                    // Only the first matching row is used. Columns are copied by position, so the
                    // SELECT order must match tblCustomers in the typed dataset.
                    dr = db.getDataReader(dbCommand, strSQL);
                    dr.Read();
                    if (dr.HasRows)
                    {
                        DataSetContractReports.tblCustomersRow custRow;
                        custRow = ds.tblCustomers.NewtblCustomersRow();

                        for (int h = 0; h < dr.FieldCount; h++)
                        {
                            custRow[h] = dr.GetValue(h);
                        }
                        // Only _SELTAREL reports fill RegionGroup, and only when the customer has a
                        // region.
                        if (sFunctionName.Contains("_SELTAREL"))
                        {
                            if (!string.IsNullOrEmpty(dr["strRegionID"].ToString()))
                            {
                                custRow["RegionGroup"] = getRegionGroupName(dr["strRegionID"].ToString());
                            }
                        }
                        ds.tblCustomers.AddtblCustomersRow(custRow);
                    }
                    dr.Close();
                }
                catch (Exception ex)
                {
                    Program.WriteError(string.Format("ContractCommon.addCustomer{0}\r\n SQL = {1}", ex.Message, strSQL));
                }
            }
        }

        /// <summary>
        /// Returns the name of a region group containing regionID, restricted to the six group
        /// names listed in the query; any error gives an empty string.
        /// </summary>
        private static string getRegionGroupName(string regionID)
        {
            string strSQL = "";
            try
            {
                string strRegionGroupName = db.getDataField2(string.Format("SELECT tblRegionGroups.sName FROM tblRegionGroups INNER JOIN tblRegionGroupsDetail ON tblRegionGroups.lngRegionGroupID = tblRegionGroupsDetail.lngRegionGroupID WHERE(tblRegionGroupsDetail.strRegionID = '{0}') AND sName IN('TATAMY', 'ALBANY', 'CORNING', 'DELVAL', 'SOUTH AMBOY', 'ANALYTICAL')", sqlLiteral(regionID)));
                return strRegionGroupName;
            }
            catch (Exception ex)
            {
                Program.WriteError(string.Format("ContractCommon.getRegionGroupName {0}\r\n SQL = {1}", ex.Message, strSQL));
                return "";
            }
         }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL or DataTable.Select
        /// literal: A'B becomes A''B. Null is returned unchanged, and string.Format then writes it
        /// as an empty string.
        /// </summary>
        private static string sqlLiteral(string value)
        {
            return value == null ? value : value.Replace("'", "''");
        }

        /// <summary>
        /// Fills tblMeterMonthlyReport and tblContractMonthlyReport from invoices dated in the
        /// settings range, in two passes. Contract-billing invoices give the period charges;
        /// meter-billing invoices then give black, colour and consolidated overage lines, whose
        /// charges are added to the contract totals. Errors on one row or invoice are reported and
        /// the rest continue. dr and dr2 run on separate commands so one can be read while the
        /// other is open.
        /// </summary>
        private static void doDocumentSolutions(DataSetContractReports ds, OleDbCommand dbCommand, DataSetStandardReport dsRecords, OleDbConnection dbConn, string sDateChar)
        {
            // Settings dates are parsed as day/month/year, so 05/03/2024 is 5 March. They are
            // written into the SQL as dd/MMM/yyyy, with the month abbreviation of the current
            // culture, for example 05/Mar/2024 under an English culture.
            System.Globalization.DateTimeFormatInfo myFormat = new System.Globalization.DateTimeFormatInfo();
            myFormat.ShortDatePattern = "dd/MM/yyyy";
            myFormat.LongDatePattern = "dd/MM/yyyy";
            myFormat.DateSeparator = @"/";
            string strSQL = "";
            try
            {
                string strInvoiceNumber = "";
                double dblCharge = 0.0;

                bool ysnLines;
                string strConsName = "";
                double dbl1Charge = 0.0;

                bool ysnAny;
                int prevSEMID = 0;

                int lngSECID = 0;

                OleDbCommand dbCommand2 = new OleDbCommand();
                dbCommand2.Connection = dbConn;

                OleDbDataReader dr = null;
                OleDbDataReader dr2 = null;

                // Invoices that have a number and whose bill date lies between the settings start
                // and end dates, both included.
                strSQL = string.Format("WHERE (((tblServiceEquipmentContractBilling.strInvoiceNumber) Is Not Null) AND ((tblServiceEquipmentContractBilling.dtmDateofBill) Between {0}{1}{0} And {0}{2}{0} ))", sDateChar, Convert.ToDateTime(dsRecords.tblSettings[0].startdate, myFormat).ToString("dd/MMM/yyyy"), Convert.ToDateTime(dsRecords.tblSettings[0].enddate, myFormat).ToString("dd/MMM/yyyy"));

                strSQL = string.Format("SELECT tblServiceEquipmentContractBilling.strInvoiceNumber FROM tblServiceEquipmentContractBilling {0}", strSQL);

                dr = db.getDataReader(dbCommand, strSQL);
                while (dr.Read())
                {
                    try
                    {
                        strInvoiceNumber = dr["strInvoiceNumber"].ToString();
                        dblCharge = 0.0;
                        // Period-charge lines of the invoice (ysnPeriodCharge not 0), grouped by
                        // contract and equipment, giving one row per equipment with its model,
                        // serial and summed charge.
                        strSQL = "SELECT tblInvoicePeriodBillingDetails.lngSECID, tblInvoicePeriodBillingDetails.lngSEID, min(tblMCMN.strModelNumber) AS strModelNumber, min(tblMCMN.strModelClass) AS strModelClass, min(tblServiceEquipment.strSerialNumber) AS strSerialNumber, Sum(tblInvoicePeriodBillingDetails.dblPeriodCharge) AS dblPeriodCharge ";
                        strSQL += "FROM tblMCMN INNER JOIN (tblServiceEquipment INNER JOIN tblInvoicePeriodBillingDetails ON tblServiceEquipment.lngSEID = tblInvoicePeriodBillingDetails.lngSEID) ON tblMCMN.lngMCMNID = tblServiceEquipment.lngMCMNID ";
                        strSQL += string.Format("WHERE (((tblInvoicePeriodBillingDetails.strInvoiceNumber)='{0}') AND ((tblInvoicePeriodBillingDetails.ysnPeriodCharge) <>0)) GROUP BY tblInvoicePeriodBillingDetails.lngSECID, tblInvoicePeriodBillingDetails.lngSEID", sqlLiteral(strInvoiceNumber));

                        dr2 = db.getDataReader(dbCommand2, strSQL);
                        while (dr2.Read())
                        {
                            try
                            {
                            // lngSECID ends up as the contract of the last grouped line and is
                            // used for the contract monthly row below.
                            lngSECID = Convert.ToInt32(dr2["lngSECID"]);

                            DataSetContractReports.tblMeterMonthlyReportRow mtrMonthReportRow = ds.tblMeterMonthlyReport.NewtblMeterMonthlyReportRow();
                            mtrMonthReportRow.lngSEID = Convert.ToInt32(dr2["lngSEID"]);
                            mtrMonthReportRow.lngSECID = lngSECID;
                            mtrMonthReportRow.Model = string.Format("{0}/{1}", dr2["strModelClass"].ToString(), dr2["strModelNumber"].ToString());
                            mtrMonthReportRow.SerialNumber = dr2["strSerialNumber"].ToString();
                            // AANOTCON is the ConsolidateName for lines outside any consolidated
                            // group, here and in the passes below.
                            mtrMonthReportRow.ConsolidateName = "AANOTCON";
                            mtrMonthReportRow.InvoiceNumber = strInvoiceNumber;
                            ds.tblMeterMonthlyReport.AddtblMeterMonthlyReportRow(mtrMonthReportRow);

                            // The invoice's period charges are summed across its equipment; for
                            // example, lines of 40 and 60 give a fee of 100.
                            dblCharge = dblCharge + Convert.ToDouble(dr2["dblPeriodCharge"]);
                            }
                            catch (Exception ex)
                            {
                                Program.WriteError(ex.ToString());
                            }

                        }
                        dr2.Close();

                        // One contract monthly row per contract-billing invoice, with fee and
                        // total both set to the period sum and CustomerID left empty. An invoice
                        // without period lines still adds a row, with a 0 fee and whatever
                        // lngSECID was last set.
                        DataSetContractReports.tblContractMonthlyReportRow cntMonthReportRow = ds.tblContractMonthlyReport.NewtblContractMonthlyReportRow();
                        cntMonthReportRow.lngSECID = lngSECID;
                        cntMonthReportRow.CustomerID = "";
                        cntMonthReportRow.dblMonthlyFee = dblCharge;
                        cntMonthReportRow.dblTotalMonthlyFee = dblCharge;
                        ds.tblContractMonthlyReport.AddtblContractMonthlyReportRow(cntMonthReportRow);
                    }
                    catch (Exception ex)
                    {
                        Program.WriteError(ex.ToString());
                    }
                }

                dr.Close();

                // Pass two: each meter-billing invoice in the same date range.
                strSQL = string.Format("WHERE ((tblServiceEquipmentContractMeterBilling.dtmDateofBill Between {0}{1}{0} And {0}{2}{0} ) AND (tblServiceEquipmentContractMeterBilling.strInvoiceNumber is not null))", sDateChar, Convert.ToDateTime(dsRecords.tblSettings[0].startdate, myFormat).ToString("dd/MMM/yyyy"), Convert.ToDateTime(dsRecords.tblSettings[0].enddate, myFormat).ToString("dd/MMM/yyyy"));

                strSQL = string.Format("SELECT tblServiceEquipmentContractMeterBilling.strInvoiceNumber FROM tblServiceEquipmentContractMeterBilling {0}", strSQL);

                // Here the outer reader is dr2 on dbCommand2 and the per-invoice readers use dr on
                // dbCommand, the reverse of pass one.
                dr2 = db.getDataReader(dbCommand2, strSQL);
                while (dr2.Read())
                {
                    try
                    {
                        strInvoiceNumber = dr2["strInvoiceNumber"].ToString();
                        dbl1Charge = 0.0;
                        // Per invoice, dbl1Charge totals the meter charges, ysnAny records whether
                        // any line was found, and ysnLines records whether any line belongs to a
                        // consolidated group.
                        ysnAny = false;
                        ysnLines = false;

                        // Non-period metered lines of the invoice, each becoming a meter monthly
                        // row with Black values.
                        strSQL = "SELECT tblServiceEquipmentMeter.strMeterName, tblInvoicePeriodBillingDetails.lngSECID, tblInvoicePeriodBillingDetails.lngSEID, tblInvoicePeriodBillingDetails.lngSEMID, tblInvoicePeriodBillingDetails.lngCurrentReading, tblInvoicePeriodBillingDetails.lngClicksIncluded, tblInvoicePeriodBillingDetails.dblOverage, tblInvoicePeriodBillingDetails.dblMeterCharge, tblInvoicePeriodBillingDetails.sConMeterName, tblInvoicePeriodBillingDetails.ysnConsolidateDetail, tblInvoicePeriodBillingDetails.strLevelName, tblInvoicePeriodBillingDetails.lngClicksToBill, tblMCMN.strModelNumber, tblMCMN.strModelClass, tblServiceEquipment.strSerialNumber ";
                        strSQL += "FROM tblMCMN INNER JOIN (tblServiceEquipmentMeter INNER JOIN (tblServiceEquipment INNER JOIN tblInvoicePeriodBillingDetails ON tblServiceEquipment.lngSEID = tblInvoicePeriodBillingDetails.lngSEID) ON tblServiceEquipmentMeter.lngSEMID = tblInvoicePeriodBillingDetails.lngSEMID) ON tblMCMN.lngMCMNID = tblServiceEquipment.lngMCMNID ";
                        // Only a meter name of exactly Color goes to the colour query below; every
                        // other name is handled here.
                        strSQL += string.Format("WHERE (((tblServiceEquipmentMeter.strMeterName)<>'Color') AND ((tblInvoicePeriodBillingDetails.ysnPeriodCharge)=0) AND ((tblInvoicePeriodBillingDetails.strInvoiceNumber)='{0}'))", sqlLiteral(strInvoiceNumber));

                        dr = db.getDataReader(dbCommand, strSQL);
                        while (dr.Read())
                        {
                            try
                            {
                            ysnAny = true;
                            lngSECID = Convert.ToInt32(dr["lngSECID"]);

                            DataSetContractReports.tblMeterMonthlyReportRow mtrMonthReportRow = ds.tblMeterMonthlyReport.NewtblMeterMonthlyReportRow();
                            mtrMonthReportRow.lngSEID = Convert.ToInt32(dr["lngSEID"]);
                            mtrMonthReportRow.lngSECID = lngSECID;
                            mtrMonthReportRow.Model = string.Format("{0}/{1}", dr["strModelClass"].ToString(), dr["strModelNumber"].ToString());
                            mtrMonthReportRow.SerialNumber = dr["strSerialNumber"].ToString();
                            // An empty consolidated name marks a stand-alone line, which gets
                            // AANOTCON. Any name marks the invoice for the consolidated overage
                            // step.
                            if (string.IsNullOrEmpty(dr["sConMeterName"].ToString()))
                            {
                                strConsName = "AANOTCON";
                            }
                            else
                            {
                                strConsName = dr["sConMeterName"].ToString();
                                ysnLines = true;
                            }


                            // A line that directly follows another line of the same meter gets 0
                            // included clicks and 0 clicks to bill, so the allowance is shown
                            // once. Example: meter 7 with an Included line followed by an Overage
                            // line puts BWIncluded and BWReading on the first row and 0 on the
                            // second, while each row keeps its own charge.
                            if (prevSEMID != Convert.ToInt32(dr["lngSEMID"]))
                            {
                                prevSEMID = Convert.ToInt32(dr["lngSEMID"]);
                                mtrMonthReportRow.BWIncluded = Convert.ToInt32(dr["lngClicksIncluded"]);
                                mtrMonthReportRow.BWReading = Convert.ToInt32(dr["lngClicksToBill"]);
                            }
                            else
                            {
                                mtrMonthReportRow.BWIncluded = 0;
                                mtrMonthReportRow.BWReading = 0;
                            }
                            // The line's charge is stored as BWTotalSurplus and added to the
                            // invoice total, whatever the included/reading split.
                            mtrMonthReportRow.BWTotalSurplus = Convert.ToDouble(dr["dblMeterCharge"]);
                            mtrMonthReportRow.ConsolidateName = strConsName;
                            mtrMonthReportRow.InvoiceNumber = strInvoiceNumber;

                            dbl1Charge = dbl1Charge + Convert.ToDouble(dr["dblMeterCharge"]);
                            ds.tblMeterMonthlyReport.AddtblMeterMonthlyReportRow(mtrMonthReportRow);
                            }
                            catch (Exception ex)
                            {
                                Program.WriteError(ex.ToString());
                            }


                        }
                        dr.Close();
                        // Reset so the first colour line is never taken as a repeat of the last
                        // black line.
                        prevSEMID = 0;

                        strSQL = "SELECT tblServiceEquipmentMeter.strMeterName, tblInvoicePeriodBillingDetails.lngSECID, tblInvoicePeriodBillingDetails.lngSEID, tblInvoicePeriodBillingDetails.lngSEMID, tblInvoicePeriodBillingDetails.lngCurrentReading, tblInvoicePeriodBillingDetails.lngClicksIncluded, tblInvoicePeriodBillingDetails.dblOverage, tblInvoicePeriodBillingDetails.dblMeterCharge, tblInvoicePeriodBillingDetails.sConMeterName, tblInvoicePeriodBillingDetails.ysnConsolidateDetail, tblInvoicePeriodBillingDetails.strLevelName, tblInvoicePeriodBillingDetails.lngClicksToBill, tblMCMN.strModelNumber, tblMCMN.strModelClass, tblServiceEquipment.strSerialNumber ";
                        strSQL += "FROM tblMCMN INNER JOIN (tblServiceEquipmentMeter INNER JOIN (tblServiceEquipment INNER JOIN tblInvoicePeriodBillingDetails ON tblServiceEquipment.lngSEID = tblInvoicePeriodBillingDetails.lngSEID) ON tblServiceEquipmentMeter.lngSEMID = tblInvoicePeriodBillingDetails.lngSEMID) ON tblMCMN.lngMCMNID = tblServiceEquipment.lngMCMNID ";
                        // Colour lines are handled the same way and fill the Color fields.
                        strSQL += string.Format("WHERE (((tblServiceEquipmentMeter.strMeterName)='Color') AND ((tblInvoicePeriodBillingDetails.ysnPeriodCharge)=0) AND ((tblInvoicePeriodBillingDetails.strInvoiceNumber)='{0}'))", sqlLiteral(strInvoiceNumber));

                        dr = db.getDataReader(dbCommand, strSQL);
                        while (dr.Read())
                        {
                            try
                            {
                            lngSECID = Convert.ToInt32(dr["lngSECID"]);

                            ysnAny = true;
                            DataSetContractReports.tblMeterMonthlyReportRow mtrMonthReportRow = ds.tblMeterMonthlyReport.NewtblMeterMonthlyReportRow();
                            mtrMonthReportRow.lngSEID = Convert.ToInt32(dr["lngSEID"]);
                            mtrMonthReportRow.lngSECID = lngSECID;
                            mtrMonthReportRow.Model = string.Format("{0}/{1}", dr["strModelClass"].ToString(), dr["strModelNumber"].ToString());
                            mtrMonthReportRow.SerialNumber = dr["strSerialNumber"].ToString();
                            if (string.IsNullOrEmpty(dr["sConMeterName"].ToString()))
                            {
                                strConsName = "AANOTCON";
                            }
                            else
                            {
                                strConsName = dr["sConMeterName"].ToString();
                                ysnLines = true;
                            }
                            if (prevSEMID != Convert.ToInt32(dr["lngSEMID"]))
                            {
                                prevSEMID = Convert.ToInt32(dr["lngSEMID"]);

                                mtrMonthReportRow.ColorIncluded = Convert.ToInt32(dr["lngClicksIncluded"]);
                                mtrMonthReportRow.ColorReading = Convert.ToInt32(dr["lngClicksToBill"]);
                            }
                            else
                            {
                                mtrMonthReportRow.ColorIncluded = 0;
                                mtrMonthReportRow.ColorReading = 0;
                            }
                            mtrMonthReportRow.ColorTotalSurplus = Convert.ToDouble(dr["dblMeterCharge"]);
                            mtrMonthReportRow.ConsolidateName = strConsName;
                            mtrMonthReportRow.InvoiceNumber = strInvoiceNumber;

                            dbl1Charge = dbl1Charge + Convert.ToDouble(dr["dblMeterCharge"]);
                            ds.tblMeterMonthlyReport.AddtblMeterMonthlyReportRow(mtrMonthReportRow);
                            }
                            catch (Exception ex)
                            {
                                Program.WriteError(ex.ToString());
                            }

                        }
                        dr.Close();

                        // When a consolidated line was seen, the invoice's consolidated Overage
                        // detail lines are applied to the matching meter rows.
                        if (ysnLines)
                        {
                            int ccounter = 0;

                            // Overage-level detail lines flagged as consolidated
                            // (ysnConsolidateDetail not 0) on this invoice.
                            strSQL = "SELECT tblInvoicePeriodBillingDetails.lngClicksIncluded, tblInvoicePeriodBillingDetails.dblOverage, tblInvoicePeriodBillingDetails.strLevelName, tblInvoicePeriodBillingDetails.dblMeterCharge, tblInvoicePeriodBillingDetails.sConMeterName ";
                            strSQL += string.Format("FROM tblInvoicePeriodBillingDetails WHERE (((tblInvoicePeriodBillingDetails.strLevelName)='Overage') AND ((tblInvoicePeriodBillingDetails.ysnConsolidateDetail)<>0) AND ((tblInvoicePeriodBillingDetails.strInvoiceNumber)='{0}'))", sqlLiteral(strInvoiceNumber));

                            dr = db.getDataReader(dbCommand, strSQL);
                            while (dr.Read())
                            {
                                try
                                {
                                ysnAny = true;
                                ccounter = ccounter + 1;
                                DataRow[] foundRows;
                                // Rows are matched by the consolidated meter name and by lngSECID,
                                // which holds the contract of the last line read above.
                                foundRows = ds.tblMeterMonthlyReport.Select(string.Format("lngSECID= {0} AND ConsolidateName='{1}'", lngSECID, sqlLiteral(dr["sConMeterName"].ToString())));
                                if (foundRows.Length != 0)
                                {
                                    // Only the first matching row receives the values, because the
                                    // flags stop further rows for this line.
                                    bool bBlackDone = false;
                                    bool bColorDone = false;
                                    for (int h = 0; h < foundRows.Length; h++)
                                    {
                                        if (ccounter == 1)
                                        {
                                            if (!bBlackDone)
                                            {
                                                foundRows[h].SetField<Int32>("BWIncluded", Convert.ToInt32(dr["lngClicksIncluded"]));
                                                foundRows[h].SetField<Double>("BWSurplus", Convert.ToDouble(dr["dblOverage"]));
                                                foundRows[h].SetField<Double>("BWTotalSurplus", Convert.ToDouble(dr["dblMeterCharge"]));
                                                bBlackDone = true;
                                            }
                                        }
                                        else
                                        {
                                            if (!bColorDone)
                                            {
                                                foundRows[h].SetField<Int32>("ColorIncluded", Convert.ToInt32(dr["lngClicksIncluded"]));
                                                foundRows[h].SetField<Double>("ColorSurplus", Convert.ToDouble(dr["dblOverage"]));
                                                foundRows[h].SetField<Double>("ColorTotalSurplus", Convert.ToDouble(dr["dblMeterCharge"]));
                                                bColorDone = true;
                                            }
                                        }

                                    }
                                    // The overage charge is added to the invoice total only when
                                    // matching rows were found.
                                    dbl1Charge = dbl1Charge + Convert.ToDouble(dr["dblMeterCharge"]);
                                }
                                }
                                catch (Exception ex)
                                {
                                    Program.WriteError(ex.ToString());
                                }
                            }
                            dr.Close();


                        }

                        // An invoice with any lines adds its meter charges to the contract's
                        // existing monthly row, or creates one with a 0 monthly fee. Example: a
                        // period fee of 100 plus meter charges of 25 give a total of 125.
                        if (ysnAny)
                        {
                            DataRow[] foundRows;
                            foundRows = ds.tblContractMonthlyReport.Select(string.Format("lngSECID= {0}", lngSECID));

                            if (foundRows.Length != 0)
                            {
                                foundRows[0].SetField<Double>("dblTotalMonthlyFee", dbl1Charge + foundRows[0].Field<Double>("dblTotalMonthlyFee"));
                            }
                            else
                            {
                                DataSetContractReports.tblContractMonthlyReportRow cntMonthReportRow = ds.tblContractMonthlyReport.NewtblContractMonthlyReportRow();
                                cntMonthReportRow.lngSECID = lngSECID;
                                cntMonthReportRow.CustomerID = "";
                                cntMonthReportRow.dblMonthlyFee = 0;
                                cntMonthReportRow.dblTotalMonthlyFee = dbl1Charge;
                                ds.tblContractMonthlyReport.AddtblContractMonthlyReportRow(cntMonthReportRow);
                            }

                        }
                    }
                    catch (Exception ex)
                    {
                        Program.WriteError(ex.ToString());
                    }
                }

            }
            catch (Exception ex)
            {
                Program.WriteError(string.Format("ContractCommon.doDocumentSolutions{0}\r\n SQL = {1}", ex.Message, strSQL));
            }
        }

        /// <summary>
        /// For each loaded contract, takes its contract-billing invoice with the largest number and
        /// turns that invoice's detail lines into monthly-report rows. It then adds one contract
        /// monthly row with the period charges as fee and the meter charges as total. All queries
        /// use the caller's dbCommand, one reader at a time, and any error stops the remaining
        /// contracts and is reported with the last query.
        /// </summary>
        private static void doDalneNex(DataSetContractReports ds, OleDbCommand dbCommand)
        {
            string strSQL = ""; 
            try
            {
                string strInvNum = "";
                double dblSubTotal = 0.0;
                bool ysnCon = false;
                string strConsName = "";
                double dblAllTotal = 0.0;
                bool bAny;

                OleDbDataReader dr = null;

                // Runs over every contract row from the contract loop, including contracts whose
                // loading stopped partway.
                foreach (DataSetContractReports.tblServiceEquipmentContractRow srvRow in ds.tblServiceEquipmentContract.Rows)
                {


                    // Totals and flags restart for each contract.
                    dblSubTotal = 0.0;
                    dblAllTotal = 0.0;
                    ysnCon = false;
                    bAny = false;


                    // MAX over the invoice number text picks the largest by text ordering, so INV9
                    // sorts after INV10.
                    strSQL = string.Format("SELECT Max(tblServiceEquipmentContractBilling.strInvoiceNumber) AS strInvoiceNumber FROM tblServiceEquipmentContractBilling WHERE (((tblServiceEquipmentContractBilling.lngSECID)={0}))", srvRow.lngSECID);

                    strInvNum = db.getDataField(dbCommand, strSQL);
                    if (strInvNum != "")
                    {
                        // Have to determine if next line needs to be bypassed due to no lines existing
                        if (!db.isUnique(dbCommand, "lngID", "tblInvoicePeriodBillingDetails", string.Format("strInvoiceNumber = '{0}'", sqlLiteral(strInvNum))))
                        {

                            bAny = true;

                            strSQL = string.Format("SELECT Sum(tblInvoicePeriodBillingDetails.dblPeriodCharge) AS dblPeriodCharge FROM tblInvoicePeriodBillingDetails WHERE (((tblInvoicePeriodBillingDetails.strInvoiceNumber)='{0}') AND ((tblInvoicePeriodBillingDetails.ysnPeriodCharge)=True))", sqlLiteral(strInvNum));

                            // An invoice with no period-charge lines gives an empty sum, which
                            // counts as zero.
                            string strSubTotal = db.getDataField(dbCommand, strSQL);
                            dblSubTotal = string.IsNullOrEmpty(strSubTotal) ? 0.0 : Convert.ToDouble(strSubTotal);

                            // Equipment that has exactly one line on the invoice, where that line
                            // is a period charge; the HAVING expects a true flag to sum to -1.
                            // Each such equipment gets a meter row without meter values.
                            strSQL = "SELECT tblInvoicePeriodBillingDetails.lngSEID, First(tblMCMN.strModelNumber) AS strModelNumber, First(tblMCMN.strModelClass) AS strModelClass, First(tblServiceEquipment.strSerialNumber) AS strSerialNumber ";
                            strSQL += "FROM tblMCMN INNER JOIN (tblServiceEquipment INNER JOIN tblInvoicePeriodBillingDetails ON tblServiceEquipment.lngSEID = tblInvoicePeriodBillingDetails.lngSEID) ON tblMCMN.lngMCMNID = tblServiceEquipment.lngMCMNID ";
                            strSQL += string.Format("WHERE (((tblInvoicePeriodBillingDetails.strInvoiceNumber)='{0}')) GROUP BY tblInvoicePeriodBillingDetails.lngSEID ", sqlLiteral(strInvNum));
                            strSQL += "HAVING (((Sum(1))=1) AND ((Sum(tblInvoicePeriodBillingDetails.ysnPeriodCharge))=-1))";

                            dr = db.getDataReader(dbCommand, strSQL);
                            while (dr.Read())
                            {
                                DataSetContractReports.tblMeterMonthlyReportRow mtrMonthReportRow = ds.tblMeterMonthlyReport.NewtblMeterMonthlyReportRow();
                                mtrMonthReportRow.lngSEID = Convert.ToInt32(dr["lngSEID"]);
                                mtrMonthReportRow.lngSECID = srvRow.lngSECID;
                                mtrMonthReportRow.Model = string.Format("{0}/{1}", dr["strModelClass"].ToString(), dr["strModelNumber"].ToString());
                                mtrMonthReportRow.SerialNumber = dr["strSerialNumber"].ToString();
                                // These rows carry only identification: their meter values stay
                                // unset, and unlike the rows in doDocumentSolutions they have no
                                // InvoiceNumber.
                                mtrMonthReportRow.ConsolidateName = "AANOTCON";
                                ds.tblMeterMonthlyReport.AddtblMeterMonthlyReportRow(mtrMonthReportRow);
                            }
                            dr.Close();

                            // Lines of every meter not named 'Contador Color', skipping
                            // Included-level lines but keeping lines with no level, each giving a
                            // row with Black values.
                            strSQL = "SELECT tblServiceEquipmentMeter.strMeterName, tblInvoicePeriodBillingDetails.lngSEID, tblInvoicePeriodBillingDetails.lngClicksToBill, tblInvoicePeriodBillingDetails.lngClicksIncluded, tblInvoicePeriodBillingDetails.dblOverage, tblInvoicePeriodBillingDetails.dblMeterCharge, tblInvoicePeriodBillingDetails.sConMeterName, tblInvoicePeriodBillingDetails.ysnConsolidateDetail, tblInvoicePeriodBillingDetails.strLevelName, tblInvoicePeriodBillingDetails.lngClicksToBill, tblMCMN.strModelNumber, tblMCMN.strModelClass, tblServiceEquipment.strSerialNumber ";
                            strSQL += "FROM tblMCMN INNER JOIN (tblServiceEquipmentMeter INNER JOIN (tblServiceEquipment INNER JOIN tblInvoicePeriodBillingDetails ON tblServiceEquipment.lngSEID = tblInvoicePeriodBillingDetails.lngSEID) ON tblServiceEquipmentMeter.lngSEMID = tblInvoicePeriodBillingDetails.lngSEMID) ON tblMCMN.lngMCMNID = tblServiceEquipment.lngMCMNID ";
                            strSQL += string.Format("WHERE (((tblServiceEquipmentMeter.strMeterName)<>'Contador Color') AND ((tblInvoicePeriodBillingDetails.strLevelName) Is Null Or (tblInvoicePeriodBillingDetails.strLevelName)<>'Included') AND ((tblInvoicePeriodBillingDetails.strInvoiceNumber)='{0}'))", sqlLiteral(strInvNum));

                            dr = db.getDataReader(dbCommand, strSQL);
                            while (dr.Read())
                            {
                                // ysnCon becomes true once any line belongs to a consolidated
                                // group.
                                if (!string.IsNullOrEmpty(dr["sConMeterName"].ToString()) && !ysnCon)
                                {
                                    ysnCon = true;
                                }
                                DataSetContractReports.tblMeterMonthlyReportRow mtrMonthReportRow = ds.tblMeterMonthlyReport.NewtblMeterMonthlyReportRow();
                                mtrMonthReportRow.lngSEID = Convert.ToInt32(dr["lngSEID"]);
                                mtrMonthReportRow.lngSECID = srvRow.lngSECID;
                                mtrMonthReportRow.Model = string.Format("{0}/{1}", dr["strModelClass"].ToString(), dr["strModelNumber"].ToString());
                                mtrMonthReportRow.SerialNumber = dr["strSerialNumber"].ToString();
                                if (string.IsNullOrEmpty(dr["sConMeterName"].ToString()))
                                {
                                    strConsName = "AANOTCON";
                                }
                                else
                                {
                                    strConsName = dr["sConMeterName"].ToString();
                                }

                                // Each line keeps its own included clicks and clicks to bill;
                                // unlike doDocumentSolutions, the allowance is not limited to a
                                // meter's first line.
                                mtrMonthReportRow.BWIncluded = Convert.ToInt32(dr["lngClicksIncluded"]);
                                mtrMonthReportRow.BWReading = Convert.ToInt32(dr["lngClicksToBill"]);
                                mtrMonthReportRow.BWSurplus = Convert.ToDouble(dr["dblOverage"]);
                                mtrMonthReportRow.BWTotalSurplus = Convert.ToDouble(dr["dblMeterCharge"]);
                                mtrMonthReportRow.ConsolidateName = strConsName;
                                // dblAllTotal collects only meter charges; the period charges stay
                                // in dblSubTotal.
                                dblAllTotal = dblAllTotal + Convert.ToDouble(dr["dblMeterCharge"]);
                                ds.tblMeterMonthlyReport.AddtblMeterMonthlyReportRow(mtrMonthReportRow);
                            }
                            dr.Close();

                            strSQL = "SELECT tblServiceEquipmentMeter.strMeterName, tblInvoicePeriodBillingDetails.lngSEID, tblInvoicePeriodBillingDetails.lngClicksToBill, tblInvoicePeriodBillingDetails.lngClicksIncluded, tblInvoicePeriodBillingDetails.dblOverage, tblInvoicePeriodBillingDetails.dblMeterCharge, tblInvoicePeriodBillingDetails.sConMeterName, tblInvoicePeriodBillingDetails.ysnConsolidateDetail, tblInvoicePeriodBillingDetails.strLevelName, tblInvoicePeriodBillingDetails.lngClicksToBill, tblMCMN.strModelNumber, tblMCMN.strModelClass, tblServiceEquipment.strSerialNumber ";
                            strSQL += "FROM tblMCMN INNER JOIN (tblServiceEquipmentMeter INNER JOIN (tblServiceEquipment INNER JOIN tblInvoicePeriodBillingDetails ON tblServiceEquipment.lngSEID = tblInvoicePeriodBillingDetails.lngSEID) ON tblServiceEquipmentMeter.lngSEMID = tblInvoicePeriodBillingDetails.lngSEMID) ON tblMCMN.lngMCMNID = tblServiceEquipment.lngMCMNID ";
                            // Lines of meters named 'Contador Color' fill the Color values in the
                            // same way.
                            strSQL += string.Format("WHERE (((tblServiceEquipmentMeter.strMeterName)='Contador Color') AND ((tblInvoicePeriodBillingDetails.strLevelName) Is Null Or (tblInvoicePeriodBillingDetails.strLevelName)<>'Included') AND ((tblInvoicePeriodBillingDetails.strInvoiceNumber)='{0}'))", sqlLiteral(strInvNum));

                            dr = db.getDataReader(dbCommand, strSQL);
                            while (dr.Read())
                            {
                                if (!string.IsNullOrEmpty(dr["sConMeterName"].ToString()) && !ysnCon)
                                {
                                    ysnCon = true;
                                }

                                DataSetContractReports.tblMeterMonthlyReportRow mtrMonthReportRow = ds.tblMeterMonthlyReport.NewtblMeterMonthlyReportRow();
                                mtrMonthReportRow.lngSEID = Convert.ToInt32(dr["lngSEID"]);
                                mtrMonthReportRow.lngSECID = srvRow.lngSECID;
                                mtrMonthReportRow.Model = string.Format("{0}/{1}", dr["strModelClass"].ToString(), dr["strModelNumber"].ToString());
                                mtrMonthReportRow.SerialNumber = dr["strSerialNumber"].ToString();
                                if (string.IsNullOrEmpty(dr["sConMeterName"].ToString()))
                                {
                                    strConsName = "AANOTCON";
                                }
                                else
                                {
                                    strConsName = dr["sConMeterName"].ToString();
                                }

                                mtrMonthReportRow.ColorIncluded = Convert.ToInt32(dr["lngClicksIncluded"]);
                                mtrMonthReportRow.ColorReading = Convert.ToInt32(dr["lngClicksToBill"]);
                                mtrMonthReportRow.ColorSurplus = Convert.ToDouble(dr["dblOverage"]);
                                mtrMonthReportRow.ColorTotalSurplus = Convert.ToDouble(dr["dblMeterCharge"]);
                                mtrMonthReportRow.ConsolidateName = strConsName;
                                
                                dblAllTotal = dblAllTotal + Convert.ToDouble(dr["dblMeterCharge"]);
                                ds.tblMeterMonthlyReport.AddtblMeterMonthlyReportRow(mtrMonthReportRow);
                            }
                            dr.Close();

                            // Consolidated Overage lines: the first updates the Black values and
                            // later ones the Color values, on every row with this contract and the
                            // line's consolidated name. doDocumentSolutions, by contrast, updates
                            // only the first such row.
                            if (ysnCon)
                            {
                                int ccounter = 0;
                                strSQL = "SELECT tblInvoicePeriodBillingDetails.lngClicksIncluded, tblInvoicePeriodBillingDetails.dblOverage, tblInvoicePeriodBillingDetails.strLevelName, tblInvoicePeriodBillingDetails.dblMeterCharge, tblInvoicePeriodBillingDetails.sConMeterName ";
                                strSQL += string.Format("FROM tblInvoicePeriodBillingDetails WHERE (((tblInvoicePeriodBillingDetails.strLevelName)='Overage') AND ((tblInvoicePeriodBillingDetails.ysnConsolidateDetail)=True) AND ((tblInvoicePeriodBillingDetails.strInvoiceNumber)='{0}'))", sqlLiteral(strInvNum));

                                dr = db.getDataReader(dbCommand, strSQL);
                                while (dr.Read())
                                {
                                    ccounter = ccounter + 1;
                                    DataRow[] foundRows;
                                    foundRows = ds.tblMeterMonthlyReport.Select(string.Format("lngSECID= {0} AND ConsolidateName='{1}'", srvRow.lngSECID, sqlLiteral(dr["sConMeterName"].ToString())));
                                    if (foundRows.Length != 0)
                                    {
                                        for (int x = 0; x < foundRows.Length; x++)
                                        {
                                            if (ccounter == 1)
                                            {
                                                foundRows[x].SetField<Int32>("BWIncluded", Convert.ToInt32(dr["lngClicksIncluded"]));
                                                foundRows[x].SetField<Double>("BWSurplus", Convert.ToDouble(dr["dblOverage"]));
                                                foundRows[x].SetField<Double>("BWTotalSurplus", Convert.ToDouble(dr["dblMeterCharge"]));
                                            }
                                            else
                                            {
                                                foundRows[x].SetField<Int32>("ColorIncluded", Convert.ToInt32(dr["lngClicksIncluded"]));
                                                foundRows[x].SetField<Double>("ColorSurplus", Convert.ToDouble(dr["dblOverage"]));
                                                foundRows[x].SetField<Double>("ColorTotalSurplus", Convert.ToDouble(dr["dblMeterCharge"]));
                                            }
                                        }
                                        // The charge is counted only when matching rows exist.
                                        dblAllTotal = dblAllTotal + Convert.ToDouble(dr["dblMeterCharge"]);
                                    }
                                }
                                dr.Close();
                            }

                            // bAny is set whenever the invoice has detail lines, so every such
                            // invoice gives one contract monthly row. Example: period charges of
                            // 100 and meter charges of 30 and 15 give dblMonthlyFee 100 and
                            // dblTotalMonthlyFee 45.
                            if (bAny)
                            {
                                DataSetContractReports.tblContractMonthlyReportRow cntMonthReportRow = ds.tblContractMonthlyReport.NewtblContractMonthlyReportRow();
                                cntMonthReportRow.lngSECID = srvRow.lngSECID;
                                // Unlike doDocumentSolutions, the contract's customer is filled
                                // in.
                                cntMonthReportRow.CustomerID = srvRow.strCustomerID;
                                cntMonthReportRow.dblMonthlyFee = dblSubTotal;
                                cntMonthReportRow.dblTotalMonthlyFee = dblAllTotal;
                                ds.tblContractMonthlyReport.AddtblContractMonthlyReportRow(cntMonthReportRow);

                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Program.WriteError(string.Format("ContractCommon.doDalneNex{0}\r\n SQL = {1}", ex.Message, strSQL));
            }
        }

        /// <summary>
        /// Builds a dataset of incident rows for the contracts in dsRecords.tblRecords. It flags
        /// primary equipment that is inactive or whose contract customer matches neither the
        /// equipment's customer nor its bill-to, accessories with the same problems, and contract
        /// meters on equipment that has no accessory record and is not the primary equipment. The
        /// settings row and file output match doXML_withFilter, so this run replaces the same XML
        /// file.
        /// </summary>
        public static void doIncidentCheck_withFilter(DataSetStandardReport dsRecords, int lngExtendedCheck, string sFunctionName)
        {
            string strSQL = "";
            string strCustomerID = "";
            string strEquipCustomerID = "";
            string strCustomerID_Bill = "";
            // In this method ysnRepeatX holds the equipment's active flag.
            bool ysnRepeatX = true;
            string strIncident;
            string strMeterName = "";
            Int64 lngSECID = 0;
            Int64 lngSEID = 0;
            // xlngSEID keeps the primary equipment ID for the meter check, because lngSEID is
            // overwritten by the later queries.
            Int64 xlngSEID = 0;

            DataSetContractReports ds = new DataSetContractReports();
            OleDbConnection dbConn = new OleDbConnection(db.ConnectionString);
            dbConn.Open();

            OleDbCommand dbCommand = new OleDbCommand();
            dbCommand.Connection = dbConn;

            OleDbDataReader dr = null;
            
            // Each record is one contract. Its three checks share one try, so a failure in one
            // check skips the later checks for that contract.
            for (int i = 0; i < dsRecords.tblRecords.Count; i++)
            {
                try
                {
                    lngSECID = Int64.Parse(dsRecords.tblRecords[i].sLinkID.ToString());

                    // Check the SE and Contract customerIDs
                    strSQL =  "SELECT  tblServiceEquipmentContract.lngSECID, tblServiceEquipmentContract.lngSEID, tblServiceEquipmentContract.strCustomerID,tblServiceEquipment.ysnActive AS SEActive, tblBillTo.BillToID, tblServiceEquipment.strCustomerID AS SECust, tblServiceEquipment.strSerialNumber, tblServiceEquipment.strUnitID ";
                    // Inner join to tblBillTo: equipment whose customer has no bill-to record
                    // returns no row and is not checked.
                    strSQL += "FROM (tblServiceEquipmentContract INNER JOIN tblServiceEquipment ON tblServiceEquipmentContract.lngSEID = tblServiceEquipment.lngSEID) INNER JOIN tblBillTo ON tblServiceEquipment.strCustomerID = tblBillTo.CustomerID ";
                    strSQL += string.Format("WHERE (((tblServiceEquipmentContract.lngSECID)={0}))", lngSECID);

                    dr = db.getDataReader(dbCommand, strSQL);

                    // Only the first row is examined.
                    dr.Read();

                    if (dr.HasRows)
                    {
                        strIncident = "";
                        strCustomerID = dr["strCustomerID"].ToString();
                        ysnRepeatX = Convert.ToBoolean(dr["SEActive"]);
                        strEquipCustomerID = dr["SECust"].ToString();
                        strCustomerID_Bill = dr["BillToID"].ToString();
                        lngSEID = Int64.Parse(dr["lngSEID"].ToString());
                        // Kept apart for the meter check below, since the accessory and meter
                        // loops overwrite lngSEID.
                        xlngSEID = lngSEID;

                        // Inactive equipment gives an incident. When a customer mismatch also
                        // applies, its message replaces this one.
                        if (!ysnRepeatX)
                        {
                            strIncident = "The equipment is inactive.  Activate the equipment then remove the equipment from the contract.";
                        }
                        // A mismatch means the contract's customer equals neither the equipment's
                        // customer nor that customer's bill-to ID. Example: contract customer C1
                        // with equipment customer C2 billed to C1 raises nothing; with the bill-to
                        // C3 it raises an incident.
                        if (strCustomerID != strEquipCustomerID && strCustomerID != strCustomerID_Bill)
                        {
                            strIncident = "There is a discrepancy in the customers on the contract and equipment.  Change the customer on the equipment accordingly then remove the equipment from the contract.";
                        }

                        // Only a non-empty message creates an incident, which records the serial
                        // number, unit ID, all three customer IDs and the active flag.
                        if (!string.IsNullOrEmpty(strIncident))
                        {
                            DataSetContractReports.tblIncidentsRow xxxRow = ds.tblIncidents.NewtblIncidentsRow();
                            xxxRow["lngSECID"] = lngSECID;
                            xxxRow["lngSEID"] = lngSEID;
                            xxxRow["sSN"] = dr["strSerialNumber"].ToString();
                            xxxRow["sUnitID"] = dr["strUnitID"].ToString();
                            xxxRow["sContractCustomer"] = strCustomerID;
                            xxxRow["sEquipCustomer"] = strEquipCustomerID;
                            xxxRow["sEquipCustomer_BillTo"] = strCustomerID_Bill;
                            xxxRow["bActive"] = ysnRepeatX;
                            xxxRow["sIncident"] = strIncident;
                            ds.tblIncidents.AddtblIncidentsRow(xxxRow);
                        }
                    }
                    dr.Close();


                    // Second statement looking at the accessories
                    strSQL = "SELECT tblServiceEquipmentContract.lngSECID, tblServiceEquipmentContractAccessory.lngSEID, tblServiceEquipmentContract.strCustomerID, tblServiceEquipment.ysnActive AS SEActive, tblBillTo.BillToID, tblServiceEquipment.strCustomerID AS SECust, tblServiceEquipment.strSerialNumber, tblServiceEquipment.strUnitID ";
                    // Every accessory of the contract is checked by the same two rules, with
                    // shorter messages.
                    strSQL += "FROM (tblServiceEquipment INNER JOIN tblBillTo ON tblServiceEquipment.strCustomerID = tblBillTo.CustomerID) INNER JOIN (tblServiceEquipmentContract INNER JOIN tblServiceEquipmentContractAccessory ON tblServiceEquipmentContract.lngSECID = tblServiceEquipmentContractAccessory.lngSECID) ON tblServiceEquipment.lngSEID = tblServiceEquipmentContractAccessory.lngSEID ";
                    strSQL += string.Format("WHERE (((tblServiceEquipmentContract.lngSECID)={0}))", lngSECID);

                    dr = db.getDataReader(dbCommand, strSQL);
                    while (dr.Read())
                    {
                        strIncident = "";
                        strCustomerID = dr["strCustomerID"].ToString();
                        ysnRepeatX = Convert.ToBoolean(dr["SEActive"]);
                        strEquipCustomerID = dr["SECust"].ToString();
                        strCustomerID_Bill = dr["BillToID"].ToString();
                        lngSEID = Int64.Parse(dr["lngSEID"].ToString());

                        if (!ysnRepeatX)
                        {
                            strIncident = "The equipment is inactive.";
                        }

                        if (strCustomerID != strEquipCustomerID && strCustomerID != strCustomerID_Bill)
                        {
                            strIncident = "There is a discrepancy in the customers on the contract and equipment.";
                        }

                        if (!string.IsNullOrEmpty(strIncident))
                        {
                            DataSetContractReports.tblIncidentsRow xxxRow = ds.tblIncidents.NewtblIncidentsRow();
                            xxxRow["lngSECID"] = lngSECID;
                            xxxRow["lngSEID"] = lngSEID;
                            xxxRow["sSN"] = dr["strSerialNumber"].ToString();
                            xxxRow["sUnitID"] = dr["strUnitID"].ToString();
                            xxxRow["sContractCustomer"] = strCustomerID;
                            xxxRow["sEquipCustomer"] = strEquipCustomerID;
                            xxxRow["sEquipCustomer_BillTo"] = strCustomerID_Bill;
                            xxxRow["bActive"] = ysnRepeatX;
                            xxxRow["sIncident"] = strIncident;
                            ds.tblIncidents.AddtblIncidentsRow(xxxRow);
                        }

                    }
                    dr.Close();

                    // Third statement to see if the meters are all attached to equipment
                    strSQL = "SELECT tblServiceEquipmentContractMeter.lngSECID, tblServiceEquipmentMeter.strMeterName, tblServiceEquipmentContractAccessory.lngSEID AS AccSEID, tblServiceEquipmentMeter.lngSEMID, tblServiceEquipmentMeter.lngSEID, tblServiceEquipment.strSerialNumber, tblServiceEquipment.strUnitID ";
                    // Contract meters whose equipment has no accessory record: the RIGHT JOIN
                    // keeps every contract meter, and the WHERE keeps those where the accessory
                    // side is null.
                    strSQL += "FROM (tblServiceEquipmentContractAccessory RIGHT JOIN (tblServiceEquipmentContractMeter INNER JOIN tblServiceEquipmentMeter ON tblServiceEquipmentContractMeter.lngSEMID = tblServiceEquipmentMeter.lngSEMID) ON tblServiceEquipmentContractAccessory.lngSEID = tblServiceEquipmentMeter.lngSEID) INNER JOIN tblServiceEquipment ON tblServiceEquipmentMeter.lngSEID = tblServiceEquipment.lngSEID ";
                    strSQL += string.Format("WHERE (((tblServiceEquipmentContractMeter.lngSECID)={0}) AND ((tblServiceEquipmentContractAccessory.lngSEID) Is Null))", lngSECID);

                    dr = db.getDataReader(dbCommand, strSQL);
                    while (dr.Read())
                    {
                        strIncident = "";
                        strMeterName = dr["strMeterName"].ToString();
                        lngSEID = Int64.Parse(dr["lngSEID"].ToString());

                        // Such a meter passes only when it sits on the contract's primary
                        // equipment; any other equipment raises an incident naming the meter.
                        // Customer and active columns are left unset on these rows.
                        if (!(xlngSEID == lngSEID))
                        {
                            strIncident = string.Format("The meter '{0}' is attached to the contract but the equipment is not attached.  You must either add the equipment to the contract or remove the meter.  To remove the meter, add the equipment to the contract and save it.  Then remove the equipment from the contract.", strMeterName);
                        }

                        if (!string.IsNullOrEmpty(strIncident))
                        {
                            DataSetContractReports.tblIncidentsRow xxxRow = ds.tblIncidents.NewtblIncidentsRow();
                            xxxRow["lngSECID"] = lngSECID;
                            xxxRow["lngSEID"] = lngSEID;
                            xxxRow["sSN"] = dr["strSerialNumber"].ToString();
                            xxxRow["sUnitID"] = dr["strUnitID"].ToString();
                            xxxRow["sIncident"] = strIncident;
                            ds.tblIncidents.AddtblIncidentsRow(xxxRow);
                        }

                    }
                    dr.Close();
                }
                catch (System.Data.ConstraintException)
                {
                    // A ConstraintException closes the reader and moves on without a report.
                    dr.Close();
                }
                catch (Exception ex)
                {
                    Program.WriteError(string.Format("ContractCommon.doIncidentCheck{0}\r\n SQL = {1}", ex.Message, strSQL));
                    // Other errors are reported with the last query. The null-conditional close
                    // covers a failure that happens before any reader exists.
                    dr?.Close();
                }
            }

            // Same settings-row layout as in doXML_withFilter.
            if (dsRecords.tblSettings.Rows.Count > 0)
            {
                DataSetContractReports.tblMiscellaneousRow tblMiscellaneousRow = ds.tblMiscellaneous.NewtblMiscellaneousRow();
                if (!string.IsNullOrEmpty(dsRecords.tblSettings[0].agingdate))
                {
                    tblMiscellaneousRow[0] = Convert.ToDateTime(dsRecords.tblSettings[0].agingdate);
                }
                if (!string.IsNullOrEmpty(dsRecords.tblSettings[0].startdate))
                {
                    tblMiscellaneousRow[1] = Convert.ToDateTime(dsRecords.tblSettings[0].startdate);
                }
                if (!string.IsNullOrEmpty(dsRecords.tblSettings[0].enddate))
                {
                    tblMiscellaneousRow[2] = Convert.ToDateTime(dsRecords.tblSettings[0].enddate);
                }
                if (!string.IsNullOrEmpty(dsRecords.tblSettings[0].laborburden))
                {
                    tblMiscellaneousRow[3] = Int64.Parse(dsRecords.tblSettings[0].laborburden);
                }
                ds.tblMiscellaneous.AddtblMiscellaneousRow(tblMiscellaneousRow);
            }

            if (ds == null)
            {
            }
            else
            {
                // Same folder and file-name defaults as doXML_withFilter, so this output
                // overwrites the file that method writes.
                string getExecutablePath = Path.GetDirectoryName(System.Reflection.Assembly.GetAssembly(typeof(Program)).CodeBase).Remove(0, 6);
                if (Program.sListeningFolder == string.Empty || Program.sListeningFolder == null)
                {
                    Program.sListeningFolder = getExecutablePath;
                }
                if (Program.sSharedFileName == string.Empty || Program.sSharedFileName == null || Program.sSharedFileName == "dashboardInventory")
                {
                    Program.sSharedFileName = "dashboardService";
                }

                using (FileStream sw = new FileStream(string.Format("{0}{1}.xml", Program.sListeningFolder + "\\", Program.sSharedFileName), FileMode.Create))
                {
                    ds.WriteXml(sw, XmlWriteMode.WriteSchema);
                }

                
                dbConn.Dispose();
                dbCommand.Dispose();
                ds.Dispose();
            }
        }
    }
}
