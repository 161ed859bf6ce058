/*
 * Produces an estimate for one service task as an XML dataset. doXML reads the task header, its
 * equipment, custom fields, parts and expenses into a DataSetEstimate. It then adds computed
 * labour, surcharge and equipment-charge lines and an address and logo header, calls
 * EmailRecipients.addRecipients, moves an index file into the listening folder and writes the XML.
 * When no dataset is wanted, doDB makes only the recipient call and the index move. Line items
 * share one layout: task ID, item, description, quantity, price, line type, subtotal, and a tax
 * amount equal to the subtotal times the rate from CalculateEstimateTax. CalcBilledDollars prices
 * the estimated hours from the labour-rate table. SqlNumber and SqlText sanitise values spliced
 * into SQL.
 */
using System;
using System.Data.OleDb;
using System.IO;
using System.Data;

namespace ZenriLia
{
    class EstimateXML
    {
        /// <summary>
        /// One connection and command are shared by every query here and passed to the helpers.
        /// Each reader is closed before the command runs the next query. Any exception aborts the
        /// whole estimate into the catch, so either the full XML is written or none of it is.
        /// </summary>
        public static void doXML(string sTaskID, bool ysnXMLDataset)
        {
            string sSQL = "";
            string sShippingAddress = "";
            string sBillingAddress = "";
            double ETT = 0;
            string sCode = "";
            double laborSurcharge = 0;
            double travelSurcharge = 0;
            string sReqName = "";
            bool OpenTasks = false;
            bool useSE = false;
            double seValue = 0.0;

            string serialNumber = "";
            string unitID = "";
            int lngSEID = 0;

            // Without a dataset only the recipient and index-file steps in doDB run; no XML is
            // produced.
            if (ysnXMLDataset == false)
            {
                doDB(sTaskID);
            }
            else
            {
                try
                {
                    DataSetEstimate dsResults = new DataSetEstimate();
                    OleDbConnection dbConn = new OleDbConnection(db.ConnectionString);
                    dbConn.Open();
                    OleDbCommand dbCommand = new OleDbCommand();
                    dbCommand.Connection = dbConn;

                    // Database type 1 concatenates the name parts with &. The other form wraps
                    // each part in isnull, so a missing part becomes empty instead of making the
                    // whole name null.
                    if (db.iDatabaseType == 1)
                    {
                        sReqName = "tblRequester.FirstName & ' ' & tblRequester.LastName";
                    }
                    else
                    {
                        sReqName = "(isnull([tblRequester].[FirstName],'') + ' ' + isnull([tblRequester].[LastName],''))";
                    }

                    OleDbDataReader dataReader = null;
                    #region getData

                    // tblTask is filled by ordinal, so this select list must keep the order of
                    // tblTask's columns. The null and 0 columns hold positions for fields this
                    // query doesn't supply. The last four columns are read into locals for pricing
                    // and skipped in the copy.
                    sSQL = string.Format("SELECT tblServiceTask.strServiceTaskNumber, tblServiceTask.memDescription, tblServiceTask.memWorkPerformed, tblServiceTask.ysnPMPerformed, tblServiceTaskType.strServiceCode, tblServiceEquipment.strSerialNumber, tblServiceRequest.dtmServiceRequestStartDate, tblServiceTask.dtmServiceTaskScheduledDate, tblServiceRequest.strBillTo, tblCustomers.CompanyName, tblServiceRequest.strServiceRequestID, tblServiceTask.strCustomerPONumber, {0} as RequesterName, tblRequester.Phone, tblServiceEquipment.strDescription,tblServiceEquipment.strLocation, tblServiceEquipment.strUnitID, tblMCMN.strModelClass + ' / ' + tblMCMN.strModelNumber as MCMN, tblServiceEquipmentContract.strContractID, tblServiceEquipmentContract.strDescription, null AS Technicians, null as StartDate, null as dblServiceTaskStartTime, null as dblServiceTaskEndTime, null as CompletedTime, tblServiceEquipmentMeterReading.lngMeterReading, null AS CompletedMeter, tblServiceTask.memInvoiceComments, 0 AS ysnContract, tblServiceTask.ysnInHouse, tblServiceTask.ysnOpen, tblServiceRequest.strShipTo, tblServiceTask.memReference, tblServiceTask.ysnUseSECharge, tblServiceTask.dblServiceCharge, tblServiceTask.lngServiceTaskID, tblServiceTask.lngSEID,  tblServiceTask.dblLabourSurcharge, tblServiceTask.dblTravelSurcharge, tblServiceTask.dblServiceTaskETTR, tblServiceTask.strLabourRateID ", sReqName);
                    // The RIGHT JOINs keep the task when the requester, contract, equipment, task
                    // type or model is missing. The INNER JOIN on strBillTo drops the task if its
                    // bill-to customer is not in tblCustomers. Several meter readings would give
                    // several rows, of which only the first is read.
                    sSQL += "FROM (tblRequester RIGHT JOIN ((tblMCMN RIGHT JOIN (tblServiceTaskType RIGHT JOIN (tblServiceEquipment RIGHT JOIN (tblServiceEquipmentContract RIGHT JOIN (tblServiceRequest INNER JOIN tblServiceTask ON tblServiceRequest.lngServiceRequestID = tblServiceTask.lngServiceRequestID) ON tblServiceEquipmentContract.lngSECID = tblServiceTask.lngSECID) ON tblServiceEquipment.lngSEID = tblServiceTask.lngSEID) ON tblServiceTaskType.lngServiceTaskTypeID = tblServiceTask.lngServiceTaskTypeID) ON tblMCMN.lngMCMNID = tblServiceEquipment.lngMCMNID) INNER JOIN tblCustomers ON tblServiceRequest.strBillTo = tblCustomers.CustomerID) ON tblRequester.RequesterID = tblServiceRequest.lngRequesterID) LEFT JOIN tblServiceEquipmentMeterReading ON tblServiceTask.lngServiceTaskID = tblServiceEquipmentMeterReading.lngServiceTaskID ";
                    // SqlNumber turns a non-numeric ID into 0, so the query then looks for task 0
                    // instead of failing.
                    sSQL += string.Format("WHERE (((tblServiceTask.lngServiceTaskID)={0}))", SqlNumber(sTaskID));

                    dataReader = db.getDataReader(dbCommand, sSQL);
                    DataSetEstimate.tblTaskRow newRow;

                    // Only the first row is used. With no row, every local keeps its default:
                    // empty customer IDs, zero hours, lngSEID 0 (so equipment is skipped) and no
                    // surcharges or equipment charge.
                    if (dataReader.Read())
                    {
                        sBillingAddress = dataReader["strBillTo"].ToString();
                        sShippingAddress = dataReader["strShipTo"].ToString();
                        ETT = Convert.ToDouble(dataReader["dblServiceTaskETTR"]);
                        sCode = dataReader["strLabourRateID"].ToString();
                        laborSurcharge = Convert.ToDouble(dataReader["dblLabourSurcharge"]);
                        travelSurcharge = Convert.ToDouble(dataReader["dblTravelSurcharge"]);
                        OpenTasks = Convert.ToBoolean(dataReader["ysnOpen"]);
                        useSE = Convert.ToBoolean(dataReader["ysnUseSECharge"]);
                        seValue = Convert.ToDouble(dataReader["dblServiceCharge"]);
                        serialNumber = dataReader["strSerialNumber"].ToString();
                        unitID = dataReader["strUnitID"].ToString();
                        // A null lngSEID reads as an empty string, which leaves lngSEID at 0 for a
                        // task with no main equipment.
                        if (!string.IsNullOrEmpty(dataReader["lngSEID"].ToString()))
                        {
                            lngSEID = Convert.ToInt32(dataReader["lngSEID"]);
                        }
                        newRow = dsResults.tblTask.NewtblTaskRow();

                        for (int i = 0; i < dataReader.FieldCount; i++)
                        {
                            // Columns are skipped by name but copied by index, so every other
                            // column lands at the same position in tblTask.
                            if (dataReader.GetName(i) != "dblServiceTaskETTR" && dataReader.GetName(i) != "strLabourRateID" && dataReader.GetName(i) != "dblLabourSurcharge" && dataReader.GetName(i) != "dblTravelSurcharge")
                            {
                                newRow[i] = dataReader.GetValue(i);
                            }
                        }
                        dsResults.tblTask.AddtblTaskRow(newRow);


                    }
                    dataReader.Close();
                    #endregion

                    // Add the multiple equipment to the dataset
                    if (lngSEID != 0)
                    {
                        // db.getSE_FieldList is called right before db.tblSE_FieldList is spliced
                        // into the next two select lists.
                        db.getSE_FieldList();
                        // The main equipment row is loaded first. The query below then adds each
                        // extra unit from tblServiceTaskSEMulti with the same column list, so both
                        // copy into tblEquipment by the same ordinals.
                        sSQL = string.Format("SELECT {0}, strModelClass + ' / ' + strModelNumber AS Model, strManufacturer FROM tblMCMN INNER JOIN tblServiceEquipment ON tblMCMN.lngMCMNID = tblServiceEquipment.lngMCMNID ", db.tblSE_FieldList);
                        sSQL += string.Format("WHERE (((tblServiceEquipment.lngSEID)={0}))", lngSEID);

                        dataReader = db.getDataReader(dbCommand, sSQL);
                        while (dataReader.Read())
                        {
                            DataSetEstimate.tblEquipmentRow newSERow = dsResults.tblEquipment.NewtblEquipmentRow();
                            for (int i = 0; i < dataReader.FieldCount; i++)
                            {
                                newSERow[i] = dataReader.GetValue(i);
                            }
                            // After the ordinal copy, each equipment row gets the task ID exactly
                            // as the caller passed it.
                            newSERow["TaskID"] = sTaskID;
                            dsResults.tblEquipment.AddtblEquipmentRow(newSERow);
                        }
                        dataReader.Close();

                        sSQL = string.Format("SELECT {0}, strModelClass + ' / ' + strModelNumber AS Model, strManufacturer FROM (tblMCMN INNER JOIN tblServiceEquipment ON tblMCMN.lngMCMNID = tblServiceEquipment.lngMCMNID) INNER JOIN tblServiceTaskSEMulti ON tblServiceEquipment.lngSEID = tblServiceTaskSEMulti.lngSEID ", db.tblSE_FieldList);
                        sSQL += string.Format("WHERE (((tblServiceTaskSEMulti.lngServiceTaskID)={0}))", SqlNumber(sTaskID));

                        dataReader = db.getDataReader(dbCommand, sSQL);
                        while (dataReader.Read())
                        {
                            DataSetEstimate.tblEquipmentRow newSERow = dsResults.tblEquipment.NewtblEquipmentRow();
                            for (int i = 0; i < dataReader.FieldCount; i++)
                            {
                                newSERow[i] = dataReader.GetValue(i);
                            }
                            newSERow["TaskID"] = sTaskID;
                            dsResults.tblEquipment.AddtblEquipmentRow(newSERow);
                        }
                        dataReader.Close();
                    }

                    // Custom Fields that are set to always print
                    sSQL = string.Format("SELECT TaskValues.lngTaskID, tblServiceUserFields.strLabel, TaskValues.strValue FROM tblServiceUserFields LEFT JOIN (SELECT * FROM tblServiceTaskUserFields WHERE lngTaskID={0}) AS TaskValues ON tblServiceUserFields.lngFieldID = TaskValues.lngFieldID ", SqlNumber(sTaskID));
                    // Only this task's values are joined, so always-print fields that have no
                    // value for this task still appear with their labels.
                    sSQL += "WHERE (((tblServiceUserFields.ysnPrintAlways)<>0))";

                    // Always-print fields come first, each with this task's value or a null value
                    // when it has none.
                    dataReader = db.getDataReader(dbCommand, sSQL);
                    while (dataReader.Read())
                    {
                        DataSetEstimate.tblCustomFieldsRow newCFRow = dsResults.tblCustomFields.NewtblCustomFieldsRow();
                        for (int i = 0; i < dataReader.FieldCount; i++)
                        {
                            newCFRow[i] = dataReader.GetValue(i);
                        }
                        dsResults.tblCustomFields.AddtblCustomFieldsRow(newCFRow);
                    }
                    dataReader.Close();

                    // Custom Fields that are not always printed
                    sSQL = "SELECT tblServiceTaskUserFields.lngTaskID, tblServiceUserFields.strLabel, tblServiceTaskUserFields.strValue FROM tblServiceUserFields LEFT JOIN tblServiceTaskUserFields ON tblServiceUserFields.lngFieldID = tblServiceTaskUserFields.lngFieldID ";
                    // The condition on tblServiceTaskUserFields.lngTaskID drops fields that have
                    // no value row, so only fields actually filled in for this task are added from
                    // this group.
                    sSQL += string.Format("WHERE (((tblServiceUserFields.ysnPrintAlways)=0) AND ((tblServiceTaskUserFields.lngTaskID)={0}))", SqlNumber(sTaskID));

                    dataReader = db.getDataReader(dbCommand, sSQL);
                    while (dataReader.Read())
                    {
                        DataSetEstimate.tblCustomFieldsRow newCFRow = dsResults.tblCustomFields.NewtblCustomFieldsRow();
                        for (int i = 0; i < dataReader.FieldCount; i++)
                        {
                            newCFRow[i] = dataReader.GetValue(i);
                        }
                        dsResults.tblCustomFields.AddtblCustomFieldsRow(newCFRow);
                    }
                    dataReader.Close();

                    #region Parts
                    // total is quantity times estimated price, computed in SQL. The INNER JOIN
                    // drops any part whose item number is not in tblInventory. The last column,
                    // lngTaxCategoryID, is replaced by a tax amount in the loop below.
                    sSQL = "SELECT tblServiceTaskPartsNeeded.lngServiceTaskID, tblServiceTaskPartsNeeded.strItemNumber, tblServiceTaskPartsNeeded.strDescription, tblServiceTaskPartsNeeded.dblQuantity, tblServiceTaskPartsNeeded.dblEstimatedPrice, 'Part' as LineType, [dblQuantity]*[dblEstimatedPrice] AS total, tblInventory.lngTaxCategoryID ";
                    sSQL += "FROM tblInventory INNER JOIN tblServiceTaskPartsNeeded ON tblInventory.ItemNumber = tblServiceTaskPartsNeeded.strItemNumber ";
                    sSQL += string.Format("WHERE (((tblServiceTaskPartsNeeded.lngServiceTaskID)={0}))", SqlNumber(sTaskID));

                    dataReader = db.getDataReader(dbCommand, sSQL);
                    while (dataReader.Read())
                    {
                        DataSetEstimate.tblLineItemsRow newLI = dsResults.tblLineItems.NewtblLineItemsRow();

                        for (int i = 0; i < dataReader.FieldCount; i++)
                        {
                            if (dataReader.GetName(i) == "lngTaxCategoryID")
                            {
                                // The tax amount is price times quantity times the rate for the
                                // item's tax category. For 2 units at 10.00 and a rate of 0.05 it
                                // is 20.00 × 0.05 = 1.00. The rate lookup runs once per part line.
                                newLI[i] = (Convert.ToDouble(dataReader["dblEstimatedPrice"]) * Convert.ToDouble(dataReader["dblQuantity"])) *
                                            CalculateEstimateTax(sBillingAddress, sShippingAddress, Convert.ToInt32(dataReader["lngTaxCategoryID"]), dbConn);
                            }
                            else
                            {
                                newLI[i] = dataReader.GetValue(i);
                            }
                        }

                        dsResults.tblLineItems.AddtblLineItemsRow(newLI);
                    }

                    dataReader.Close();
                    #endregion

                    #region Expenses
                    // Aliases give expenses the same column names and order as parts. total and
                    // the tax amount use dblPrice alone, not multiplied by quantity: 3 units at
                    // 20.00 give a total of 20.00.
                    sSQL = "SELECT tblServiceTaskExpenses.lngTaskID, tblServiceTaskExpenses.strName, tblServiceTaskExpenses.strDescription, tblServiceTaskExpenses.dQuantity AS dblQuantity, tblServiceTaskExpenses.dblPrice AS dblPrice, 'Expense' as LineType, tblServiceTaskExpenses.dblPrice as total, tblExpenseTypes.lngTaxCategoryID ";
                    sSQL += "FROM tblExpenseTypes INNER JOIN tblServiceTaskExpenses ON tblExpenseTypes.lngExpenseTypeID = tblServiceTaskExpenses.lngExpenseTypeID ";
                    sSQL += string.Format("WHERE (((tblServiceTaskExpenses.lngTaskID)={0}))", SqlNumber(sTaskID));

                    dataReader = db.getDataReader(dbCommand, sSQL);
                    while (dataReader.Read())
                    {
                        DataSetEstimate.tblLineItemsRow newLI = dsResults.tblLineItems.NewtblLineItemsRow();
                        for (int i = 0; i < dataReader.FieldCount; i++)
                        {
                            if (dataReader.GetName(i) == "lngTaxCategoryID")
                            {
                                newLI[i] = (Convert.ToDouble(dataReader["dblPrice"])) *
                                            CalculateEstimateTax(sBillingAddress, sShippingAddress, Convert.ToInt32(dataReader["lngTaxCategoryID"]), dbConn);
                            }
                            else
                            {
                                newLI[i] = dataReader.GetValue(i);
                            }
                        }

                        dsResults.tblLineItems.AddtblLineItemsRow(newLI);
                    }

                    dataReader.Close();
                    #endregion

                    #region Labour line item
                    // Converts the task's estimated hours and labour rate code into a cost. Zero
                    // hours give a cost of 0.
                    double dblLabourCost = CalcBilledDollars(ETT, sCode, dbConn, dbCommand);

                    DataSetEstimate.tblLineItemsRow tblNewLab = dsResults.tblLineItems.NewtblLineItemsRow();
                    // Indexes 0 to 7 follow the same column order as the parts and expenses
                    // selects. For ETT 1.5 the description reads "1.5 Labor Hours". The line has
                    // quantity 1, and its price and total are both the computed cost.
                    tblNewLab[0] = sTaskID;
                    tblNewLab[1] = "Labor";
                    tblNewLab[2] = ETT.ToString() + " Labor Hours";
                    tblNewLab[3] = 1;
                    tblNewLab[4] = dblLabourCost;
                    tblNewLab[5] = "Labor";
                    tblNewLab[6] = dblLabourCost;
                    // Passing category 0 makes CalculateEstimateTax use the preferences' default
                    // labour category.
                    tblNewLab[7] = dblLabourCost * CalculateEstimateTax(sBillingAddress, sShippingAddress, 0, dbConn);   // Tax is based on the default labour tax category
                    dsResults.tblLineItems.AddtblLineItemsRow(tblNewLab);
                    #endregion

                    #region Surcharges
                    // A surcharge line is added only for a positive amount; zero or negative
                    // surcharges add nothing.
                    if (laborSurcharge > 0)
                    {
                        DataSetEstimate.tblLineItemsRow tblNewLS = dsResults.tblLineItems.NewtblLineItemsRow();
                        tblNewLS[0] = sTaskID;
                        tblNewLS[1] = "Labor Surcharge";
                        tblNewLS[2] = "Labor Surcharge";
                        tblNewLS[3] = 1;
                        tblNewLS[4] = laborSurcharge;
                        tblNewLS[5] = "Labor Surcharge";
                        tblNewLS[6] = laborSurcharge;
                        tblNewLS[7] = laborSurcharge * CalculateEstimateTax(sBillingAddress, sShippingAddress, 0, dbConn);   // Tax is based on the default labour tax category
                        dsResults.tblLineItems.AddtblLineItemsRow(tblNewLS);
                    }

                    if (travelSurcharge > 0)
                    {
                        DataSetEstimate.tblLineItemsRow tblNewTS = dsResults.tblLineItems.NewtblLineItemsRow();
                        tblNewTS[0] = sTaskID;
                        tblNewTS[1] = "Travel Surcharge";
                        tblNewTS[2] = "Travel Surcharge";
                        tblNewTS[3] = 1;
                        tblNewTS[4] = travelSurcharge;
                        tblNewTS[5] = "Travel Surcharge";
                        tblNewTS[6] = travelSurcharge;
                        tblNewTS[7] = travelSurcharge * CalculateEstimateTax(sBillingAddress, sShippingAddress, 0, dbConn);    // Tax is based on the default labour tax category
                        dsResults.tblLineItems.AddtblLineItemsRow(tblNewTS);
                    }

                    #endregion

                    #region SE Value
                    // Equipment charges are added only when the task is open and flagged to use
                    // the equipment charge. The main unit uses the task's dblServiceCharge, and
                    // each extra unit in tblServiceTaskSEMulti adds its own line with its own
                    // charge.
                    if (OpenTasks & useSE)
                    {
                        DataSetEstimate.tblLineItemsRow tblRow = dsResults.tblLineItems.NewtblLineItemsRow();
                        tblRow[0] = sTaskID; // the lngTaskID
                        tblRow[1] = "Equipment Charge";
                        // With serial S1 and unit U1 the text is "Serial Number: S1 Unit ID: U1".
                        // Without a unit ID it ends after the serial and a trailing space.
                        tblRow[2] = string.Format("Serial Number: {0} {1}", serialNumber, string.IsNullOrEmpty(unitID) ? "" : string.Format("Unit ID: {0}", unitID)); // description
                        tblRow[3] = 1;
                        tblRow[4] = seValue;
                        tblRow[5] = "Equipment Charge";
                        tblRow[6] = seValue;  // subtotal
                        tblRow[7] = seValue * CalculateEstimateTax(sBillingAddress, sShippingAddress, 0, dbConn);    // Tax is based on the default labour tax category
                        dsResults.tblLineItems.AddtblLineItemsRow(tblRow);

                        sSQL = string.Format("SELECT tblServiceEquipment.strSerialNumber, tblServiceEquipment.strUnitID, tblServiceTaskSEMulti.dblServiceCharge FROM tblServiceTaskSEMulti INNER JOIN tblServiceEquipment ON tblServiceTaskSEMulti.lngSEID = tblServiceEquipment.lngSEID WHERE (tblServiceTaskSEMulti.lngServiceTaskID = {0})", SqlNumber(sTaskID));

                        dataReader = db.getDataReader(dbCommand, sSQL);

                        while (dataReader.Read())
                        {
                            tblRow = dsResults.tblLineItems.NewtblLineItemsRow();
                            tblRow[0] = sTaskID; // the lngTaskID
                            tblRow[1] = "Equipment Charge";
                            tblRow[2] = string.Format("Serial Number: {0} {1}", dataReader["strSerialNumber"].ToString(), string.IsNullOrEmpty(dataReader["strUnitID"].ToString()) ? "" : string.Format("Unit ID: {0}", dataReader["strUnitID"].ToString())); // description
                            tblRow[3] = 1;
                            tblRow[4] = Convert.ToDouble(dataReader["dblServiceCharge"]);
                            tblRow[5] = "Equipment Charge";
                            tblRow[6] = Convert.ToDouble(dataReader["dblServiceCharge"]); // subtotal
                            tblRow[7] = Convert.ToDouble(dataReader["dblServiceCharge"]) * CalculateEstimateTax(sBillingAddress, sShippingAddress, 0, dbConn);    // Tax is based on the default labour tax category
                            dsResults.tblLineItems.AddtblLineItemsRow(tblRow);

                        }
                        dataReader.Close();
                    }

                    #endregion

                    #region Misc
                    // Column 0 holds the address built from the ship-to customer, 1 the company
                    // address, 2 the company name and 3 the logo file path.
                    DataSetEstimate.tblMiscellaneousRow misc = dsResults.tblMiscellaneous.NewtblMiscellaneousRow();

                    misc[0] = AddressBlocks.getCustomerAddress(sShippingAddress, dbConn, "TASK", "");
                    misc[1] = AddressBlocks.getCompanyAddress(dbCommand);
                    misc[2] = Program.sCompanyName;
                    misc[3] = AddressBlocks.getLogoFilePath(dbCommand);

                    dsResults.tblMiscellaneous.AddtblMiscellaneousRow(misc);

                    #endregion

                    dataReader.Close();

                    // This is called with the task and both customer IDs before the index file is
                    // moved and the XML is written.
                    EmailRecipients.addRecipients(831,"TASK",sTaskID,sBillingAddress,sShippingAddress,"", true);
                    // The file name is appended to each folder with no separator, unlike the XML
                    // path below. File.Move throws if the target already exists, which aborts the
                    // estimate before the XML is written.
                    File.Move(Program.sInstallDir + Program.sSharedFileName + ".index", Program.sListeningFolder + Program.sSharedFileName + ".index");
                    if (dsResults == null)
                    {
                        return;
                    }
                    else
                    {
                        // The XML path inserts "\" after the listening folder. FileMode.Create
                        // overwrites any earlier estimate file of the same name.
                        using (FileStream fs = new FileStream(string.Format("{0}{1}.xml", Program.sListeningFolder + "\\", Program.sSharedFileName), FileMode.Create))
                        {
                            dsResults.WriteXml(fs, XmlWriteMode.WriteSchema);
                        }
                        dbConn.Close();
                        dbConn.Dispose();
                        dbCommand.Dispose();
                        dsResults.Dispose();
                    }
                }
                catch (Exception ex)
                {
                    // The error and the last SQL text are logged and not rethrown, so the caller
                    // gets no sign of failure.
                    Program.WriteError(string.Format("EstimateXML{0}\r\n SQL = {1}", ex.Message, sSQL));

                }
            }
   
        }

        /// <summary>
        /// Returns a tax rate, not an amount. tblPreferences chooses the tax group:
        /// intServiceBillingTaxGroup 0 uses the company group, 1 the ship-to customer's group, 2
        /// the bill-to customer's group, and any other value group 0. Rates are then read for that
        /// group, filtered by category only when taxing by line item. Errors or missing data give
        /// 0.
        /// </summary>
        public static double CalculateEstimateTax(string sBillToID, string sShipToID, int iTaxCategoryID, OleDbConnection dbConn)
        {
            int lngLabourTaxCat = 0;
            int lngTaxGroup = 0;
            int lngTaxGroupOverride = 0;
            int lngCompanyTaxGroup = 0;
            bool ysnTaxByLineItem = false;
            string sSQL = "";
            double dblTaxRate = 0;

            try
            {
                OleDbCommand dbCommand = new OleDbCommand();
                dbCommand.Connection = dbConn;
                sSQL = "";
                // Only the first preferences row is read. With none, every setting stays 0 or
                // false.
                OleDbDataReader dataReader = db.getDataReader(dbCommand, "SELECT ysnTaxByLineItem, lngDefaultLabourTaxCat, intServiceBillingTaxGroup, lngServiceDeptTaxGroup FROM tblPreferences");
                dataReader.Read();
                if (dataReader.HasRows)
                {
                    lngLabourTaxCat = Convert.ToInt32(dataReader["lngDefaultLabourTaxCat"]);
                    lngTaxGroupOverride = Convert.ToInt32(dataReader["intServiceBillingTaxGroup"]);
                    lngCompanyTaxGroup = Convert.ToInt32(dataReader["lngServiceDeptTaxGroup"]);
                    ysnTaxByLineItem = Convert.ToBoolean(dataReader["ysnTaxByLineItem"]);
                }
                dataReader.Close();

                // Category 0 stands for the default labour category. The category matters only
                // when tax is by line item.
                if (iTaxCategoryID == 0)
                {
                    iTaxCategoryID = lngLabourTaxCat;
                }
                switch (lngTaxGroupOverride)
                {
                    case 0:
                        lngTaxGroup = lngCompanyTaxGroup;
                        break;
                    case 1:
                        lngTaxGroup = Convert.ToInt32(db.getDataField(dbCommand, string.Format("SELECT TaxGroupID FROM tblCustomers WHERE CustomerID='{0}'", SqlText(sShipToID))));
                        break;
                    case 2:
                        lngTaxGroup = Convert.ToInt32(db.getDataField(dbCommand, string.Format("SELECT TaxGroupID FROM tblCustomers WHERE CustomerID='{0}'", SqlText(sBillToID))));
                        break;
                    default:
                        lngTaxGroup = 0;
                        break;
                }

                if (ysnTaxByLineItem == false)
                {
                    // In this branch the category is ignored, so every line gets the same rate
                    // from the chosen group.
                    sSQL = string.Format("SELECT (select COALESCE(SUM(tblTaxList.TaxRate), 0)) AS TaxRate FROM tblTaxList INNER JOIN tblTaxDetail ON tblTaxList.TaxID = tblTaxDetail.TaxID WHERE (tblTaxDetail.GroupID={0})", lngTaxGroup);
                }
                else
                {
                    // In this branch only taxes linked to the category through tblTaxCategoryCode
                    // and present in the group are counted.
                    sSQL = "SELECT (select COALESCE(SUM(tblTaxList.TaxRate), 0)) AS TaxRate FROM (tblTaxList INNER JOIN tblTaxCategoryCode ON tblTaxList.TaxID = tblTaxCategoryCode.lngTaxID) INNER JOIN tblTaxDetail ON tblTaxList.TaxID = tblTaxDetail.TaxID ";
                    sSQL += string.Format("WHERE (((tblTaxCategoryCode.lngTaxCategoryID)={0}) AND ((tblTaxDetail.GroupID)={1}))", iTaxCategoryID, lngTaxGroup);
                }

                dataReader = db.getDataReader(dbCommand, sSQL);
                dataReader.Read();
                // Only the first returned row is used. When the query returns no row the rate
                // stays 0.
                if (dataReader.HasRows)
                {
                    dblTaxRate = Convert.ToDouble(dataReader["TaxRate"]);
                }
                dataReader.Close();


            }
            catch (Exception e)
            {
                // A failure is logged and the rate read so far, normally 0, is returned.
                Program.WriteError(string.Format("EstimateXML.CalculateEstimateTax{0}", e.Message));
            }

            return dblTaxRate;
        }

        /// <summary>
        /// Prices estimated hours in minutes. The first block is rounded up to 5, 10, 15, 30, 45 or
        /// 60 minutes and charged from the matching Min column. Any remainder is taken in blocks of
        /// up to 60 minutes, rounded up to a multiple of 5 and charged from the Next columns. For
        /// 1.5 hours (90 minutes) the cost is Min60 plus Next30.
        /// </summary>
        public static double CalcBilledDollars(double dblHours, string sRateID, OleDbConnection dbConn, OleDbCommand dbCommand)
        {
            // Exactly zero hours return 0 without reading the rate table. Negative hours fall into
            // the smallest block and cost Min5.
            if (dblHours == 0)
            {
                return 0;
            }
            else
            {
                double cost = 0;
                try
                {
                    double hoursFormated = dblHours * 60;
                    double totalHoursRemaining = hoursFormated;
                    double tranche = 0;

                    // The rate row must have columns Min5, Min10, Min15, Min30, Min45 and Min60,
                    // and Next5 through Next60 in steps of 5. A missing column throws and ends
                    // pricing with the cost built so far. An unknown code leaves the cost at 0.
                    OleDbDataReader dataReader = db.getDataReader(dbCommand, string.Format("SELECT tblLaborRate.* FROM tblLaborRate WHERE (((tblLaborRate.LaborCode)='{0}'))", SqlText(sRateID)));
                    dataReader.Read();
                    if (dataReader.HasRows)
                    {
                        // find initial Minimum value
                        if (hoursFormated > 60)
                        {
                            // Anything over 60 minutes charges a full first hour here; the rest is
                            // priced in the loop below.
                            tranche = 60;
                        }
                        else if (hoursFormated > 45)
                        {
                            tranche = 60;
                        }
                        else if (hoursFormated > 30)
                        {
                            tranche = 45;
                        }
                        else if (hoursFormated > 15)
                        {
                            tranche = 30;
                        }
                        else if (hoursFormated > 10)
                        {
                            tranche = 15;
                        }
                        else if (hoursFormated > 5)
                        {
                            tranche = 10;
                        }
                        else
                        {
                            tranche = 5;
                        }
                        // A double such as 30 prints as "30", which forms the column name Min30.
                        cost = Convert.ToDouble(dataReader["Min" + tranche.ToString()]);
                        totalHoursRemaining = totalHoursRemaining - tranche;
                        // An exact fit, for example 60 minutes, ends here with only the Min
                        // charge.
                        if (totalHoursRemaining == 0)
                        {
                            dataReader.Close();
                            dataReader.Dispose();

                            return cost;
                        }
                        // Each block rounds up, so the remainder can go negative, which ends the
                        // loop. 132 minutes cost Min60, then Next60 for 72 remaining, then Next15
                        // for 12 remaining, leaving −3.
                        while (totalHoursRemaining > 0) // Captures incrementally the remaining time below a new Minimum value
                        {
                            if (totalHoursRemaining > 60)
                            {
                                tranche = 60;
                            }
                            else if (totalHoursRemaining > 55)
                            {
                                tranche = 60;
                            }
                            else if (totalHoursRemaining > 50)
                            {
                                tranche = 55;
                            }
                            else if (totalHoursRemaining > 45)
                            {
                                tranche = 50;
                            }
                            else if (totalHoursRemaining > 40)
                            {
                                tranche = 45;
                            }
                            else if (totalHoursRemaining > 35)
                            {
                                tranche = 40;
                            }
                            else if (totalHoursRemaining > 30)
                            {
                                tranche = 35;
                            }
                            else if (totalHoursRemaining > 25)
                            {
                                tranche = 30;
                            }
                            else if (totalHoursRemaining > 20)
                            {
                                tranche = 25;
                            }
                            else if (totalHoursRemaining > 15)
                            {
                                tranche = 20;
                            }
                            else if (totalHoursRemaining > 10)
                            {
                                tranche = 15;
                            }
                            else if (totalHoursRemaining > 5)
                            {
                                tranche = 10;
                            }
                            else
                            {
                                tranche = 5;
                            }

                            totalHoursRemaining = totalHoursRemaining - tranche;
                            cost = cost + Convert.ToDouble(dataReader["Next" + tranche.ToString()]);

                        }
                    }
                    dataReader.Close();

                }
                catch (Exception e)
                {
                    // On error the cost accumulated so far is returned.
                    Program.WriteError(string.Format("EstimateXML.CalcBilledDollars{0}", e.Message));
                }
                return cost;
            }
        }

        /// <summary>
        /// Escapes a value for a single-quoted SQL literal by doubling each quote. A null stays
        /// null and formats as empty text.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Accepts only text that parses as a 64-bit integer and returns its normal digits.
        /// Anything else, including empty, null, 12.5 or an out-of-range number, becomes "0", so
        /// queries then match ID 0.
        /// </summary>
        private static string SqlNumber(string value)
        {
            long number;
            return long.TryParse(value, out number) ? number.ToString() : "0";
        }

        #region DB

        /// <summary>
        /// Looks up the task's bill-to and ship-to customers and, only when the task exists, makes
        /// the same recipient call and index-file move as doXML, without building any XML. With no
        /// try block here, a failure such as an existing target file throws to the caller.
        /// </summary>
        public static void doDB(string sTaskID)
        {
            string sSQL = "";
            string sShippingAddress = "";
            string sBillingAddress = "";

            OleDbConnection dbConn = new OleDbConnection(db.ConnectionString);
            dbConn.Open();
            OleDbCommand dbCommand = new OleDbCommand();
            dbCommand.Connection = dbConn;

            OleDbDataReader dataReader = null;

            #region getData

            sSQL = string.Format("SELECT tblServiceRequest.strShipTo, tblServiceRequest.strBillTo FROM tblServiceRequest INNER JOIN tblServiceTask ON tblServiceRequest.lngServiceRequestID = tblServiceTask.lngServiceRequestID WHERE (((tblServiceTask.lngServiceTaskID)={0}))", SqlNumber(sTaskID));
            dataReader = db.getDataReader(dbCommand, sSQL);
            dataReader.Read();
            if (dataReader.HasRows)
            {
                sBillingAddress = dataReader["strBillTo"].ToString();
                sShippingAddress = dataReader["strShipTo"].ToString();

                EmailRecipients.addRecipients(831,"TASK",sTaskID, sBillingAddress, sShippingAddress,"", true);
                File.Move(Program.sInstallDir + Program.sSharedFileName + ".index", Program.sListeningFolder + Program.sSharedFileName + ".index");
            }
            dataReader.Close();

            #endregion

            dataReader.Dispose();
            dbCommand.Dispose();
            dbConn.Dispose();
        }
        #endregion
    }
}
