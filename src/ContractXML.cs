/*
 * Builds an XML report dataset for one service contract and hands it to a listening folder, either
 * for a single contract or for each contract in a batch. doXML runs a fixed series of queries
 * keyed by the contract ID and fills the tables of a typed DataSetServiceContract: other charges,
 * contract, location, equipment, meters, summary meters, user tables and one miscellaneous row. It
 * then writes the dataset to an XML file with its schema. doBatchProcess reads a print filter file
 * and, for each row, sets Program.sSharedFileName and then calls doXML. doXML reads that shared
 * name for its output file, so the name must be set before each call. doBatchProcess also writes
 * one BatchProcess.index entry per report whose XML and .repx file were both produced. doDB is the
 * path for reports that do not use a dataset, and getTaxRate and UserScreens_Extended are helpers
 * used by doXML.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Globalization;
using System.IO;
namespace ZenriLia
{
    internal class ContractXML
    {
		/// <summary>
		/// With ysnXMLDataset false, the work is handed to doDB. doDB runs before the try block, so
		/// its exceptions reach the caller. Otherwise every exception is caught and logged along
		/// with the last SQL text, and nothing is rethrown. A caller can only tell that the dataset
		/// failed because the XML file is missing, which is how doBatchProcess checks it.
		/// </summary>
		public static void doXML(string sSECID, bool ysnIsBatch, bool ysnXMLDataset)
		{
			// Declared outside the try block so that the catch can log the statement that was
			// being run when the failure happened.
			string sSQL = "";
			string sBillToID = "";
			long lSEID = 0L;
			string sCategories = "";
			string sPMSEList = "";
			// Running total of all other-charge amounts for the contract, later stored in the
			// contract row.
			double dOtherCharges = 0.0;
			double dBaseCharge = 0.0;
			double dOneTimeCharge = 0.0;
			// Holds the index of the last column copied by position from a reader. Values computed
			// here go into the typed columns that follow it. It is reset between blocks.
			int iLastField = 0;
			string sLabourIncluded = "";
			string sLabourSurcharge = "";
			string sTravelIncluded = "";
			string sTravelSurcharge = "";
			string sGroupName = "";
			// Shared by all six summary-meter queries, so their rows get one increasing SortOrder
			// sequence in query order.
			int iSortOrder = 0;
			// A "|"-terminated list of customer IDs that already have a tblLocation row, used to
			// skip duplicate locations for accessories.
			string sLocationList = "";
			double dTaxRate = 0.0;
			// Set only in the tax branch for iPeriodBillingTaxGroup values other than 0 and 2. It
			// stays 0 otherwise, which turns off the contract-level part of the mode 1 tax.
			double dContractTaxRate = 0.0;
			int taxGroupID = 0;
			int taxCategoryID = 0;
			string sRegionID = "";
			string sRegionName = "";

			if (!ysnXMLDataset)
            {
				doDB(sSECID, ysnIsBatch);
				return;
			}

			try
			{
				// NumberStyles.None allows digits only, with no sign, spaces or separators. Any
				// other text, or a value too large for a long, throws and is logged by the catch.
				// Only a plain digit string reaches the SQL text built below.
				long.Parse(sSECID, NumberStyles.None, CultureInfo.InvariantCulture);
                DataSetServiceContract dataSetServiceContract = new DataSetServiceContract();
                // This one connection serves every query below and is also passed to AddressBlocks
                // and UserScreens_Extended.
                OleDbConnection oleDbConnection = new OleDbConnection(db.ConnectionString);
                oleDbConnection.Open();
				OleDbCommand oleDbCommand = new OleDbCommand();
				oleDbCommand.Connection = oleDbConnection;
				// A second command is needed because the billing-count queries run while the first
				// command's reader is still open over the contract rows.
				OleDbCommand oleDbCommand2 = new OleDbCommand();
				oleDbCommand2.Connection = oleDbConnection;
				OleDbDataReader dataReader;
				// Chooses the tax source. With 2 the group comes from the bill-to customer, with 0
				// from the service department preference, and with any other value from the
				// contract's strCustomerID. Mode 1 also moves tax from the contract row onto the
				// equipment rows.
				int iPeriodBillingTaxGroup = Convert.ToInt32(db.getDataField(oleDbCommand, "SELECT intPeriodBillingTaxGroup FROM tblPreferences"));
				sSQL = "SELECT tblServiceEquipmentContractOC.dblAmount, tblServiceEquipmentContractOC.strDescription FROM tblServiceEquipmentContractOC ";
				sSQL += $"WHERE (((tblServiceEquipmentContractOC.lngSECID)={sSECID}))";
				// Each row is copied into tblOtherCharges by column position, so the query's
				// column order must match the typed table. The column right after the copied ones
				// receives sSECID.
				dataReader = db.getDataReader(oleDbCommand, sSQL);
				while (dataReader.Read())
				{
					dOtherCharges += Convert.ToDouble(dataReader["dblAmount"]);
					DataSetServiceContract.tblOtherChargesRow tblOtherChargesRow2 = dataSetServiceContract.tblOtherCharges.NewtblOtherChargesRow();
					for (int i = 0; i < dataReader.FieldCount; i++)
					{
						tblOtherChargesRow2[i] = dataReader.GetValue(i);
						iLastField = i;
					}
					tblOtherChargesRow2[iLastField + 1] = sSECID;
					dataSetServiceContract.tblOtherCharges.AddtblOtherChargesRow(tblOtherChargesRow2);
				}
				iLastField = 0;
				dataReader.Close();
				// Sum returns NULL when the contract has no accessories. Its ToString is empty, so
				// dOneTimeCharge stays 0.
				sSQL = "SELECT Sum(tblServiceEquipmentContractAccessory.dblOneTimeCharge) AS dblOneTimeCharge FROM tblServiceEquipmentContractAccessory ";
				sSQL += $"WHERE (((tblServiceEquipmentContractAccessory.lngSECID)={sSECID}))";
				dataReader = db.getDataReader(oleDbCommand, sSQL);
				dataReader.Read();
				if (dataReader.HasRows && !string.IsNullOrEmpty(dataReader["dblOneTimeCharge"].ToString()))
				{
					dOneTimeCharge = Convert.ToDouble(dataReader["dblOneTimeCharge"]);
				}
				dataReader.Close();
				// Category names are added in SortOrder with a trailing comma. For example,
				// "Copiers,Printers," is later trimmed to "Copiers,Printers".
				sSQL = "SELECT tblCategory.Name, tblServiceEquipmentContract.lngSECID FROM (tblContract INNER JOIN (tblCategory INNER JOIN tblContractCategory ON tblCategory.CategoryID = tblContractCategory.CategoryID) ON tblContract.strContractID = tblContractCategory.ContractID) INNER JOIN tblServiceEquipmentContract ON tblContract.strContractID = tblServiceEquipmentContract.strContractID ";
				sSQL += $"WHERE (((tblServiceEquipmentContract.lngSECID)={sSECID})) ORDER BY tblCategory.SortOrder";
				dataReader = db.getDataReader(oleDbCommand, sSQL);
				while (dataReader.Read())
				{
					sCategories = sCategories + dataReader["Name"].ToString() + ",";
				}
				dataReader.Close();
				// PM equipment IDs are collected with a "|" after each one, and checkPMAttach
				// searches this list.
				sSQL = $"SELECT tblServiceEquipmentContractPM.lngSEID FROM tblServiceEquipmentContractPM WHERE (((tblServiceEquipmentContractPM.lngSECID)={sSECID}))";
				dataReader = db.getDataReader(oleDbCommand, sSQL);
				while (dataReader.Read())
				{
					sPMSEList = sPMSEList + dataReader["lngSEID"].ToString() + "|";
				}
				dataReader.Close();
				db.getSEC_FieldList();
				sSQL = $"SELECT {db.tblSEC_FieldList} FROM tblServiceEquipmentContract WHERE (((tblServiceEquipmentContract.lngSECID)={sSECID}))";
				dataReader = db.getDataReader(oleDbCommand, sSQL);
				// Filtered by lngSECID, so this is normally one row. lSEID, dBaseCharge and
				// sBillToID keep the values from the last row read and drive the equipment and
				// region queries.
				while (dataReader.Read())
				{
					lSEID = long.Parse(dataReader["lngSEID"].ToString());
					dBaseCharge = Convert.ToDouble(dataReader["dblBaseCharge"]);
					sBillToID = dataReader["strBillToID_PB"].ToString();
					// Single quotes in the contract ID are doubled before the ID goes into the SQL
					// literal.
					string sTaxCategory = db.getDataField2($"SELECT tblContract.lngTaxCategoryID FROM tblContract WHERE tblContract.strContractID='{dataReader["strContractID"].ToString().Replace("'", "''")}'");
					// An empty tax category leaves taxCategoryID at 0.
					if (string.IsNullOrEmpty(sTaxCategory))
					{
						taxCategoryID = 0;
					}
					else
					{
						taxCategoryID = Convert.ToInt32(sTaxCategory);
					}
					// Mode 2 uses the bill-to customer's tax group, and the resulting rate is
					// applied later to dblContractValue.
					if (iPeriodBillingTaxGroup == 2)
					{
						taxGroupID = Convert.ToInt32(db.getDataField2("SELECT tblCustomers.TaxGroupID FROM tblCustomers WHERE (((tblCustomers.CustomerID)='" + sBillToID.Replace("'", "''") + "'))"));
						dTaxRate = getTaxRate(taxGroupID, taxCategoryID);
					}
					else if (iPeriodBillingTaxGroup == 0)
					{
						taxGroupID = Convert.ToInt32(db.getDataField2("select tblPreferences.lngServiceDeptTaxGroup from tblpreferences"));
						dTaxRate = getTaxRate(taxGroupID, taxCategoryID);
					}
					else
					{
						// This branch uses the contract's own customer. It also saves the rate as
						// dContractTaxRate for the mode 1 contract tax computed after the
						// equipment loops.
						taxGroupID = Convert.ToInt32(db.getDataField2("SELECT tblCustomers.TaxGroupID FROM tblCustomers WHERE (((tblCustomers.CustomerID)='" + dataReader["strCustomerID"].ToString().Replace("'", "''") + "'))"));
						dTaxRate = getTaxRate(taxGroupID, taxCategoryID);
						dContractTaxRate = dTaxRate;
					}
					// Flag values 0 to 3 map to display texts. Any other value leaves the string
					// as it was, which is empty on the first row.
					switch (Convert.ToInt32(dataReader["intLabourIncludedFlag"]))
					{
						case 0:
							sLabourIncluded = "NONE";
							break;
						case 1:
							sLabourIncluded = "ALL";
							break;
						case 2:
							sLabourIncluded = dataReader["dblLabourHoursIncluded"].ToString() + "/Term";
							break;
						case 3:
							sLabourIncluded = dataReader["dblLabourHoursIncluded"].ToString() + "/Interval";
							break;
					}
					switch (Convert.ToInt32(dataReader["intLabourSurchargeFlag"]))
					{
						case 0:
							sLabourSurcharge = "NONE";
							break;
						case 1:
							// The :C format uses the current culture's currency symbol and
							// decimals.
							sLabourSurcharge = $"Flat -: {dataReader["dblLabourSurcharge"]:C}";
							break;
						case 2:
							// The zone option shows dblZoneCharge for labour, and for travel as
							// well.
							sLabourSurcharge = $"Zone -: {dataReader["dblZoneCharge"]:C}";
							break;
					}
					switch (Convert.ToInt32(dataReader["intTravelIncludedFlag"]))
					{
						case 0:
							sTravelIncluded = "NONE";
							break;
						case 1:
							sTravelIncluded = "ALL";
							break;
						case 2:
							sTravelIncluded = dataReader["dblTravelHoursIncluded"].ToString() + "/Term";
							break;
						case 3:
							sTravelIncluded = dataReader["dblTravelHoursIncluded"].ToString() + "/Interval";
							break;
					}
					switch (Convert.ToInt32(dataReader["intTravelSurchargeFlag"]))
					{
						case 0:
							sTravelSurcharge = "NONE";
							break;
						case 1:
							sTravelSurcharge = $"Flat -: {dataReader["dblTravelSurcharge"]:C}";
							break;
						case 2:
							sTravelSurcharge = $"Zone -: {dataReader["dblZoneCharge"]:C}";
							break;
					}
					DataSetServiceContract.tblContractRow tblContractRow2 = dataSetServiceContract.tblContract.NewtblContractRow();
					// Columns are copied by position. strBillingIntervalMeter shows "N/A" on
					// contracts that are not metered. dblOneTimeCharge is raised by the accessory
					// total: a contract charge of 50 plus accessory charges of 20 and 30 stores
					// 100.
					for (int j = 0; j < dataReader.FieldCount; j++)
					{
						if (dataReader.GetName(j).ToString() == "strBillingIntervalMeter")
						{
							if (!Convert.ToBoolean(dataReader["ysnMetered"]))
							{
								tblContractRow2[j] = "N/A";
							}
							else
							{
								tblContractRow2[j] = dataReader.GetValue(j);
							}
						}
						else
						{
							tblContractRow2[j] = dataReader.GetValue(j);
							iLastField = j;
						}
						if (dataReader.GetName(j).ToString() == "dblOneTimeCharge")
						{
							tblContractRow2[j] = Convert.ToDouble(dataReader.GetValue(j)) + dOneTimeCharge;
						}
					}
					// When no categories were found, the category column is left unset rather than
					// given an empty string.
					if (sCategories.Length != 0)
					{
						tblContractRow2[iLastField + 1] = sCategories.Substring(0, sCategories.Length - 1);
					}
					// The columns right after the copied ones hold, in order: categories, other
					// charges, billing count, labour included, labour surcharge, travel included
					// and travel surcharge. The typed table must keep this order.
					tblContractRow2[iLastField + 2] = dOtherCharges;
					// The grouped count returns one row or none. An empty result means the
					// contract has no billing rows, so the count is 0 and the period shows "N/A".
					// Otherwise the same query runs again to read the count.
					if (db.getDataField(oleDbCommand2, $"SELECT Sum(1) AS iCntr FROM tblServiceEquipmentContractBilling GROUP BY tblServiceEquipmentContractBilling.lngSECID HAVING (((tblServiceEquipmentContractBilling.lngSECID)={sSECID}))").Equals(""))
					{
						tblContractRow2[iLastField + 3] = 0;
						tblContractRow2["strBillingIntervalPeriod"] = "N/A";
					}
					else
					{
						tblContractRow2[iLastField + 3] = Convert.ToInt32(db.getDataField(oleDbCommand2, $"SELECT Sum(1) AS iCntr FROM tblServiceEquipmentContractBilling GROUP BY tblServiceEquipmentContractBilling.lngSECID HAVING (((tblServiceEquipmentContractBilling.lngSECID)={sSECID}))"));
					}
					tblContractRow2[iLastField + 4] = sLabourIncluded;
					tblContractRow2[iLastField + 5] = sLabourSurcharge;
					tblContractRow2[iLastField + 6] = sTravelIncluded;
					tblContractRow2[iLastField + 7] = sTravelSurcharge;
					// In modes 2 and 0, tax sits on the contract row. For example, a contract
					// value of 1000 at a rate of 0.08 gives 80.
					if (iPeriodBillingTaxGroup == 2 || iPeriodBillingTaxGroup == 0)
					{
						tblContractRow2["dblTax"] = Convert.ToDouble(dataReader["dblContractValue"]) * dTaxRate;
					}
					dataSetServiceContract.tblContract.AddtblContractRow(tblContractRow2);
				}
				dataReader.Close();
				db.getSE_FieldList();
				// Equipment is read only for lSEID, taken from the last contract row. Each row
				// adds a location and resets sLocationList to that one customer.
				sSQL = $"SELECT {db.tblSE_FieldList}, tblMCMN.strModelClass, tblMCMN.strModelNumber, tblMCMN.strManufacturer FROM tblMCMN INNER JOIN tblServiceEquipment ON tblMCMN.lngMCMNID = tblServiceEquipment.lngMCMNID ";
				sSQL += $"WHERE (((tblServiceEquipment.lngSEID)={lSEID}))";
				dataReader = db.getDataReader(oleDbCommand, sSQL);
				while (dataReader.Read())
				{
					DataSetServiceContract.tblLocationRow tblLocationRow = dataSetServiceContract.tblLocation.NewtblLocationRow();
					tblLocationRow[0] = sSECID;
					tblLocationRow[1] = dataReader["strCustomerID"].ToString();
					tblLocationRow[2] = AddressBlocks.getCustomerAddress(dataReader["strCustomerID"].ToString(), oleDbConnection, "SEC", "");
					dataSetServiceContract.tblLocation.AddtblLocationRow(tblLocationRow);
					sLocationList = dataReader["strCustomerID"].ToString() + "|";
					DataSetServiceContract.tblEquipmentRow tblEquipmentRow = dataSetServiceContract.tblEquipment.NewtblEquipmentRow();
					for (int k = 0; k < dataReader.FieldCount; k++)
					{
						tblEquipmentRow[k] = dataReader.GetValue(k);
						iLastField = k;
					}
					// The base charge goes right after the copied equipment columns, followed by
					// the PM text from checkPMAttach.
					tblEquipmentRow[iLastField + 1] = dBaseCharge;
					tblEquipmentRow[iLastField + 2] = checkPMAttach(lSEID, sPMSEList, Convert.ToInt32(dataReader["intPMFrequencyFlag"]), dataReader["strPMPeriod"].ToString(), dataReader["lngPMDays"].ToString(), dataReader["lngPMClicks"].ToString());
					// In mode 1, tax sits on the equipment rows. The main equipment uses the rate
					// worked out from the contract's customer.
					if (iPeriodBillingTaxGroup == 1 && dBaseCharge > 0.0)
					{
						tblEquipmentRow["dblTax"] = dBaseCharge * dTaxRate;
					}
					dataSetServiceContract.tblEquipment.AddtblEquipmentRow(tblEquipmentRow);
				}
				iLastField = 0;
				dataReader.Close();
				// Accessory equipment linked to the contract. It adds its own location only when
				// that customer is not already in sLocationList.
				sSQL = $"SELECT {db.tblSE_FieldList}, tblMCMN.strModelClass, tblMCMN.strModelNumber, tblMCMN.strManufacturer, tblServiceEquipmentContractAccessory.dblAccessoryValue FROM (tblMCMN INNER JOIN tblServiceEquipment ON tblMCMN.lngMCMNID = tblServiceEquipment.lngMCMNID) INNER JOIN tblServiceEquipmentContractAccessory ON tblServiceEquipment.lngSEID = tblServiceEquipmentContractAccessory.lngSEID ";
				sSQL += $"WHERE (((tblServiceEquipmentContractAccessory.lngSECID)={sSECID}))";
				dataReader = db.getDataReader(oleDbCommand, sSQL);
				while (dataReader.Read())
				{
					sSQL = dataReader["strCustomerID"].ToString();
					if (!sLocationList.Contains(dataReader["strCustomerID"].ToString() + "|"))
					{
						DataSetServiceContract.tblLocationRow tblLocationRow2 = dataSetServiceContract.tblLocation.NewtblLocationRow();
						tblLocationRow2[0] = sSECID;
						tblLocationRow2[1] = dataReader["strCustomerID"].ToString();
						tblLocationRow2[2] = AddressBlocks.getCustomerAddress(dataReader["strCustomerID"].ToString(), oleDbConnection, "SEC", "");
						dataSetServiceContract.tblLocation.AddtblLocationRow(tblLocationRow2);
						sLocationList = sLocationList + dataReader["strCustomerID"].ToString() + "|";
					}
					DataSetServiceContract.tblEquipmentRow tblEquipmentRow2 = dataSetServiceContract.tblEquipment.NewtblEquipmentRow();
					// dblAccessoryValue is skipped in the positional copy. As the last column it
					// leaves iLastField on the column before it, and it is then written into the
					// slot the main equipment uses for its base charge.
					for (int l = 0; l < dataReader.FieldCount; l++)
					{
						if (dataReader.GetName(l).ToString() != "dblAccessoryValue")
						{
							tblEquipmentRow2[l] = dataReader.GetValue(l);
							iLastField = l;
						}
					}
					tblEquipmentRow2[iLastField + 1] = dataReader["dblAccessoryValue"];
					tblEquipmentRow2[iLastField + 2] = checkPMAttach(long.Parse(dataReader["lngSEID"].ToString()), sPMSEList, Convert.ToInt32(dataReader["intPMFrequencyFlag"]), dataReader["strPMPeriod"].ToString(), dataReader["lngPMDays"].ToString(), dataReader["lngPMClicks"].ToString());
					// Accessory tax uses the accessory customer's tax group with the contract's
					// tax category, and it overwrites dTaxRate.
					if (iPeriodBillingTaxGroup == 1 && Convert.ToDouble(dataReader["dblAccessoryValue"]) > 0.0)
					{
						taxGroupID = Convert.ToInt32(db.getDataField2("SELECT tblCustomers.TaxGroupID FROM tblCustomers WHERE (((tblCustomers.CustomerID)='" + dataReader["strCustomerID"].ToString().Replace("'", "''") + "'))"));
						dTaxRate = getTaxRate(taxGroupID, taxCategoryID);
						tblEquipmentRow2["dblTax"] = Convert.ToDouble(dataReader["dblAccessoryValue"]) * dTaxRate;
					}
					dataSetServiceContract.tblEquipment.AddtblEquipmentRow(tblEquipmentRow2);
				}
				dataReader.Close();
				// Mode 1 contract tax is computed as ((labour + travel + zone + other charges) ×
				// billings + one-time charge) × contract rate, plus the total equipment tax ×
				// billings. For example, surcharges of 30, 12 billings, a one-time charge of 100
				// and a rate of 0.1 give 46. Adding equipment tax of 8 × 12 makes 142. Only the
				// first matching contract row is updated.
				if (iPeriodBillingTaxGroup == 1)
				{
					DataRow[] contractRows = dataSetServiceContract.tblContract.Select($"lngSECID= {sSECID}");
					double dTax;
					if (contractRows.Length != 0)
					{
						dTax = 0.0;
						// With no contract rate, only the equipment tax, multiplied by the number
						// of billings, is stored.
						if (dContractTaxRate > 0.0)
						{
							dTax = contractRows[0].Field<double>("dblLabourSurcharge") + contractRows[0].Field<double>("dblTravelSurcharge") + contractRows[0].Field<double>("dblZoneCharge") + contractRows[0].Field<double>("dblOtherCharge");
							dTax = (dTax * contractRows[0].Field<int>("NumberOfBillings") + contractRows[0].Field<double>("dblOneTimeCharge")) * dContractTaxRate;
						}
						contractRows[0].SetField("dblTax", dTax + Convert.ToDouble(dataSetServiceContract.tblEquipment.Compute("SUM(dblTax)", "")) * contractRows[0].Field<int>("NumberOfBillings"));
					}
				}
				iLastField = 0;
				// Meters that are not consolidated. The LEFT JOIN means included clicks can be
				// missing, and those are stored as 0.
				sSQL = "SELECT tblServiceEquipmentMeter.lngSEID, tblServiceEquipmentContractMeter.lngSECMID, tblServiceEquipmentMeter.strMeterName, tblServiceEquipmentMeter.strMeterLocation, tblServiceEquipmentContractMeter.lngStartMeterReading, tblServiceEquipmentContractMeterIncluded.lngClicksIncludedTerm ";
				sSQL += "FROM tblServiceEquipmentMeter INNER JOIN (tblServiceEquipmentContractMeter LEFT JOIN tblServiceEquipmentContractMeterIncluded ON tblServiceEquipmentContractMeter.lngSECMID = tblServiceEquipmentContractMeterIncluded.lngSECMID) ON tblServiceEquipmentMeter.lngSEMID = tblServiceEquipmentContractMeter.lngSEMID ";
				sSQL += $"WHERE (((tblServiceEquipmentContractMeter.lngSECID)={sSECID}) AND ((tblServiceEquipmentContractMeter.ysnConsolidated)=0))";
				dataReader = db.getDataReader(oleDbCommand, sSQL);
				while (dataReader.Read())
				{
					DataSetServiceContract.tblMeterRow tblMeterRow2 = dataSetServiceContract.tblMeter.NewtblMeterRow();
					for (int m = 0; m < dataReader.FieldCount; m++)
					{
						if (dataReader.GetName(m).ToString() == "lngClicksIncludedTerm")
						{
							if (string.IsNullOrEmpty(dataReader["lngClicksIncludedTerm"].ToString()))
							{
								tblMeterRow2[m] = 0;
							}
							else
							{
								tblMeterRow2[m] = dataReader.GetValue(m);
							}
						}
						else
						{
							tblMeterRow2[m] = dataReader.GetValue(m);
						}
					}
					dataSetServiceContract.tblMeter.AddtblMeterRow(tblMeterRow2);
				}
				dataReader.Close();
				// Consolidated meters are ordered by group name. Each meter name is shown as
				// "group-meter", and GroupName is tracked rather than copied.
				sSQL = "SELECT tblServiceEquipmentMeter.lngSEID, tblServiceEquipmentContractMeter.lngSECMID AS MID, (tblServiceEquipmentContractMeterConsolidated.strMeterName + '-' + tblServiceEquipmentMeter.strMeterName) AS MeterName, tblServiceEquipmentMeter.strMeterLocation AS MLocation, tblServiceEquipmentContractMeter.lngStartMeterReading AS StartReading, tblServiceEquipmentContractMeterConsolidatedIncluded.lngClicksIncludedTerm, tblServiceEquipmentContractMeterConsolidated.strMeterName as GroupName ";
				sSQL += "FROM tblServiceEquipmentMeter INNER JOIN ((tblServiceEquipmentContractMeterConsolidated INNER JOIN tblServiceEquipmentContractMeter ON tblServiceEquipmentContractMeterConsolidated.lngSECMConID = tblServiceEquipmentContractMeter.lngSECMConID) INNER JOIN tblServiceEquipmentContractMeterConsolidatedIncluded ON tblServiceEquipmentContractMeterConsolidated.lngSECMConID = tblServiceEquipmentContractMeterConsolidatedIncluded.lngSECMConID) ON tblServiceEquipmentMeter.lngSEMID = tblServiceEquipmentContractMeter.lngSEMID ";
				sSQL += $"WHERE (((tblServiceEquipmentContractMeter.lngSECID)={sSECID}) AND ((tblServiceEquipmentContractMeter.ysnConsolidated)<>0)) ORDER BY tblServiceEquipmentContractMeterConsolidated.strMeterName";
				dataReader = db.getDataReader(oleDbCommand, sSQL);
				while (dataReader.Read())
				{
					DataSetServiceContract.tblMeterRow tblMeterRow3 = dataSetServiceContract.tblMeter.NewtblMeterRow();
					for (int n = 0; n < dataReader.FieldCount; n++)
					{
						// lngClicksIncludedTerm is read before GroupName in the same row, so the
						// comparison uses the previous row's group. For groups A, A, B, the first
						// A and the B receive included clicks, and the second A leaves the column
						// unset.
						if (dataReader.GetName(n).ToString() == "lngClicksIncludedTerm")
						{
							if (sGroupName != dataReader["GroupName"].ToString())
							{
								if (string.IsNullOrEmpty(dataReader["lngClicksIncludedTerm"].ToString()))
								{
									tblMeterRow3[n] = 0;
								}
								else
								{
									tblMeterRow3[n] = dataReader.GetValue(n);
								}
							}
						}
						else if (dataReader.GetName(n).ToString() == "GroupName")
						{
							sGroupName = dataReader.GetValue(n).ToString();
						}
						else
						{
							tblMeterRow3[n] = dataReader.GetValue(n);
						}
					}
					dataSetServiceContract.tblMeter.AddtblMeterRow(tblMeterRow3);
				}
				dataReader.Close();
				// First of six summary-meter blocks: three for non-consolidated meters and then
				// three for consolidated ones. This block adds one "Included" level per meter,
				// running from 0 to its included interval at cost 0, and only when that interval
				// is above 0.
				sSQL = "SELECT Min(tblServiceEquipmentContractMeter.lngSECMID) AS lngSEMID, 'Included' AS strLevelName, 0 AS lngLevelStart, Min(tblServiceEquipmentContractMeterIncluded.lngClicksIncludedInterval) AS lngLevelEnd, 0 AS dblCostPerClick, null AS StepDownLevelName, Min(tblServiceEquipmentMeter.strMeterName) AS MeterName ";
				sSQL += "FROM tblServiceEquipmentMeter INNER JOIN (tblServiceEquipmentContractMeter INNER JOIN tblServiceEquipmentContractMeterIncluded ON tblServiceEquipmentContractMeter.lngSECMID = tblServiceEquipmentContractMeterIncluded.lngSECMID) ON tblServiceEquipmentMeter.lngSEMID = tblServiceEquipmentContractMeter.lngSEMID ";
				sSQL += "WHERE (((tblServiceEquipmentContractMeter.ysnConsolidated)=0)) ";
				sSQL += "GROUP BY tblServiceEquipmentContractMeter.lngSECID, tblServiceEquipmentContractMeter.lngSECMID ";
				sSQL += $"HAVING (((tblServiceEquipmentContractMeter.lngSECID)={sSECID}) AND ((Min(tblServiceEquipmentContractMeterIncluded.lngClicksIncludedInterval))>0))";
				dataReader = db.getDataReader(oleDbCommand, sSQL);
				while (dataReader.Read())
				{
					DataSetServiceContract.tblSummaryMeterRow tblSummaryMeterRow2 = dataSetServiceContract.tblSummaryMeter.NewtblSummaryMeterRow();
					for (int iField = 0; iField < dataReader.FieldCount; iField++)
					{
						tblSummaryMeterRow2[iField] = dataReader.GetValue(iField);
						iLastField = iField;
					}
					tblSummaryMeterRow2[iLastField + 1] = iSortOrder;
					tblSummaryMeterRow2[iLastField + 2] = sSECID;
					dataSetServiceContract.tblSummaryMeter.AddtblSummaryMeterRow(tblSummaryMeterRow2);
					iSortOrder++;
				}
				dataReader.Close();
				iLastField = 0;
				// Charge levels for each non-consolidated meter. The self-join supplies the name
				// of the level each level steps down to, if any.
				sSQL = "SELECT tblServiceEquipmentContractMeter.lngSECMID, tblServiceEquipmentContractMeterCharge.strLevelName, tblServiceEquipmentContractMeterCharge.lngLevelStart, tblServiceEquipmentContractMeterCharge.lngLevelEnd, tblServiceEquipmentContractMeterCharge.dblCostPerClick, tblServiceEquipmentContractMeterCharge_1.strLevelName AS StepDownLevelName, tblServiceEquipmentMeter.strMeterName ";
				sSQL += "FROM tblServiceEquipmentMeter INNER JOIN (tblServiceEquipmentContractMeter INNER JOIN (tblServiceEquipmentContractMeterCharge LEFT JOIN tblServiceEquipmentContractMeterCharge AS tblServiceEquipmentContractMeterCharge_1 ON tblServiceEquipmentContractMeterCharge.lngStepDownToLevel = tblServiceEquipmentContractMeterCharge_1.lngSECMChargeID) ON tblServiceEquipmentContractMeter.lngSECMID = tblServiceEquipmentContractMeterCharge.lngSECMID) ON tblServiceEquipmentMeter.lngSEMID = tblServiceEquipmentContractMeter.lngSEMID ";
				sSQL += $"WHERE (((tblServiceEquipmentContractMeter.lngSECID)={sSECID}) AND ((tblServiceEquipmentContractMeter.ysnConsolidated)=0)) ";
				sSQL += "ORDER BY tblServiceEquipmentContractMeterCharge.strLevelName ";
				dataReader = db.getDataReader(oleDbCommand, sSQL);
				while (dataReader.Read())
				{
					DataSetServiceContract.tblSummaryMeterRow tblSummaryMeterRow3 = dataSetServiceContract.tblSummaryMeter.NewtblSummaryMeterRow();
					for (int iField = 0; iField < dataReader.FieldCount; iField++)
					{
						tblSummaryMeterRow3[iField] = dataReader.GetValue(iField);
						iLastField = iField;
					}
					tblSummaryMeterRow3[iLastField + 1] = iSortOrder;
					tblSummaryMeterRow3[iLastField + 2] = sSECID;
					dataSetServiceContract.tblSummaryMeter.AddtblSummaryMeterRow(tblSummaryMeterRow3);
					iSortOrder++;
				}
				dataReader.Close();
				iLastField = 0;
				// One "Overage" row per meter. Reader columns 2 and 3 only decide strFrom. The
				// other values are mapped by ordinal: 0 meter, 1 level, 4 the constant text, 5 the
				// overage cost, 6 step-down, 7 meter name.
				sSQL = "SELECT Min(tblServiceEquipmentContractMeter.lngSECMID) AS lngSEMID, 'Overage' AS strLevelName, Max(tblServiceEquipmentContractMeterCharge.lngLevelEnd) AS ChargeEnd, Min(tblServiceEquipmentContractMeterIncluded.lngClicksIncludedInterval) AS ClicksInc, 'Whatever' AS lngLevelEnd, Min(tblServiceEquipmentContractMeter.dblOverage) AS dblCostPerClick, Null AS StepDownLevelName, Min(tblServiceEquipmentMeter.strMeterName) AS MeterName ";
				sSQL += "FROM tblServiceEquipmentMeter INNER JOIN ((tblServiceEquipmentContractMeter LEFT JOIN tblServiceEquipmentContractMeterCharge ON tblServiceEquipmentContractMeter.lngSECMID = tblServiceEquipmentContractMeterCharge.lngSECMID) LEFT JOIN tblServiceEquipmentContractMeterIncluded ON tblServiceEquipmentContractMeter.lngSECMID = tblServiceEquipmentContractMeterIncluded.lngSECMID) ON tblServiceEquipmentMeter.lngSEMID = tblServiceEquipmentContractMeter.lngSEMID ";
				sSQL += "WHERE (((tblServiceEquipmentContractMeter.ysnConsolidated)=0)) ";
				sSQL += "GROUP BY tblServiceEquipmentContractMeter.lngSECID, tblServiceEquipmentContractMeter.lngSECMID ";
				sSQL += $"HAVING (((tblServiceEquipmentContractMeter.lngSECID)={sSECID})) ORDER BY tblServiceEquipmentContractMeter.lngSECID, tblServiceEquipmentContractMeter.lngSECMID ";
				dataReader = db.getDataReader(oleDbCommand, sSQL);
				while (dataReader.Read())
				{
					DataSetServiceContract.tblSummaryMeterRow tblSummaryMeterRow4 = dataSetServiceContract.tblSummaryMeter.NewtblSummaryMeterRow();
					// strFrom is the highest charge level end plus 1, for example 5000 gives 5001.
					// Without charge levels it is the included clicks as read, and "0" when
					// neither exists.
					if (!string.IsNullOrEmpty(dataReader["ChargeEnd"].ToString()))
					{
						tblSummaryMeterRow4["strFrom"] = Convert.ToInt32(dataReader["ChargeEnd"]) + 1;
					}
					else if (!string.IsNullOrEmpty(dataReader["ClicksInc"].ToString()))
					{
						tblSummaryMeterRow4["strFrom"] = dataReader["ClicksInc"].ToString();
					}
					else
					{
						tblSummaryMeterRow4["strFrom"] = "0";
					}
					tblSummaryMeterRow4["strMeterID"] = dataReader.GetValue(0);
					tblSummaryMeterRow4["strLevelName"] = dataReader.GetValue(1);
					tblSummaryMeterRow4["strTo"] = dataReader.GetValue(4);
					tblSummaryMeterRow4["dblCostPerClick"] = dataReader.GetValue(5);
					tblSummaryMeterRow4["strStepDown"] = dataReader.GetValue(6);
					tblSummaryMeterRow4["MeterName"] = dataReader.GetValue(7);
					tblSummaryMeterRow4["SortOrder"] = iSortOrder;
					tblSummaryMeterRow4["lngSECID"] = sSECID;
					dataSetServiceContract.tblSummaryMeter.AddtblSummaryMeterRow(tblSummaryMeterRow4);
					iSortOrder++;
				}
				dataReader.Close();
				iLastField = 0;
				// Consolidated "Included" rows, one per group name and included interval, keeping
				// only intervals above 0. The group name serves as the meter ID.
				sSQL = "SELECT [tblServiceEquipmentContractMeterConsolidated].[strMeterName] AS CMID, 'Included' AS strLevelName, 0 AS lngLevelStart, [tblServiceEquipmentContractMeterConsolidatedIncluded].[lngClicksIncludedInterval] AS lngLevelEnd, 0 AS dblCostPerClick, null AS StepDownLevelName, Min([tblServiceEquipmentContractMeterConsolidated].[strMeterName]) as MeterName ";
				sSQL += "FROM tblServiceEquipmentMeter INNER JOIN ((tblServiceEquipmentContractMeterConsolidated INNER JOIN tblServiceEquipmentContractMeter ON [tblServiceEquipmentContractMeterConsolidated].[lngSECMConID]=[tblServiceEquipmentContractMeter].[lngSECMConID]) INNER JOIN tblServiceEquipmentContractMeterConsolidatedIncluded ON [tblServiceEquipmentContractMeterConsolidated].[lngSECMConID]=[tblServiceEquipmentContractMeterConsolidatedIncluded].[lngSECMConID]) ON [tblServiceEquipmentMeter].[lngSEMID]=[tblServiceEquipmentContractMeter].[lngSEMID] ";
				sSQL += "WHERE ((([tblServiceEquipmentContractMeter].[ysnConsolidated])<>0)) GROUP BY [tblServiceEquipmentContractMeter].[lngSECID], [tblServiceEquipmentContractMeterConsolidated].[strMeterName], [tblServiceEquipmentContractMeterConsolidatedIncluded].[lngClicksIncludedInterval] ";
				sSQL += $"HAVING (((tblServiceEquipmentContractMeter.lngSECID)={sSECID}) AND ((tblServiceEquipmentContractMeterConsolidatedIncluded.lngClicksIncludedInterval)>0))";
				dataReader = db.getDataReader(oleDbCommand, sSQL);
				while (dataReader.Read())
				{
					DataSetServiceContract.tblSummaryMeterRow tblSummaryMeterRow5 = dataSetServiceContract.tblSummaryMeter.NewtblSummaryMeterRow();
					for (int iField = 0; iField < dataReader.FieldCount; iField++)
					{
						tblSummaryMeterRow5[iField] = dataReader.GetValue(iField);
						iLastField = iField;
					}
					tblSummaryMeterRow5[iLastField + 1] = iSortOrder;
					tblSummaryMeterRow5[iLastField + 2] = sSECID;
					dataSetServiceContract.tblSummaryMeter.AddtblSummaryMeterRow(tblSummaryMeterRow5);
					iSortOrder++;
				}
				dataReader.Close();
				iLastField = 0;
				// Consolidated charge levels, grouped by group name and level name so that meters
				// sharing a group yield one row per level.
				sSQL = "SELECT tblServiceEquipmentContractMeterConsolidated.strMeterName AS CMID, tblServiceEquipmentContractMeterConsolidatedCharge.strLevelName AS strLevelName, Min(tblServiceEquipmentContractMeterConsolidatedCharge.lngLevelStart) AS lngLevelStart, Min(tblServiceEquipmentContractMeterConsolidatedCharge.lngLevelEnd) AS lngLevelEnd, Min(tblServiceEquipmentContractMeterConsolidatedCharge.dblCostPerClick) AS dblCostPerClick, Min(tblServiceEquipmentContractMeterConsolidatedCharge_1.strLevelName) AS StepDownLevelName, Min(tblServiceEquipmentContractMeterConsolidated.strMeterName) as MeterName ";
				sSQL += "FROM (tblServiceEquipmentMeter INNER JOIN ((tblServiceEquipmentContractMeterConsolidated INNER JOIN tblServiceEquipmentContractMeter ON tblServiceEquipmentContractMeterConsolidated.lngSECMConID = tblServiceEquipmentContractMeter.lngSECMConID) INNER JOIN tblServiceEquipmentContractMeterConsolidatedCharge ON tblServiceEquipmentContractMeterConsolidated.lngSECMConID = tblServiceEquipmentContractMeterConsolidatedCharge.lngSECMConID) ON tblServiceEquipmentMeter.lngSEMID = tblServiceEquipmentContractMeter.lngSEMID) LEFT JOIN tblServiceEquipmentContractMeterConsolidatedCharge AS tblServiceEquipmentContractMeterConsolidatedCharge_1 ON tblServiceEquipmentContractMeterConsolidatedCharge.lngStepDownToLevel = tblServiceEquipmentContractMeterConsolidatedCharge_1.lngSECMConChargeID ";
				sSQL += "WHERE (((tblServiceEquipmentContractMeter.ysnConsolidated)<>0)) GROUP BY tblServiceEquipmentContractMeterConsolidated.strMeterName, tblServiceEquipmentContractMeterConsolidatedCharge.strLevelName, tblServiceEquipmentContractMeter.lngSECID ";
				sSQL += $"HAVING (((tblServiceEquipmentContractMeter.lngSECID)={sSECID})) ORDER BY tblServiceEquipmentContractMeter.lngSECID;";
				dataReader = db.getDataReader(oleDbCommand, sSQL);
				while (dataReader.Read())
				{
					DataSetServiceContract.tblSummaryMeterRow tblSummaryMeterRow6 = dataSetServiceContract.tblSummaryMeter.NewtblSummaryMeterRow();
					for (int iField = 0; iField < dataReader.FieldCount; iField++)
					{
						tblSummaryMeterRow6[iField] = dataReader.GetValue(iField);
						iLastField = iField;
					}
					tblSummaryMeterRow6[iLastField + 1] = iSortOrder;
					tblSummaryMeterRow6[iLastField + 2] = sSECID;
					dataSetServiceContract.tblSummaryMeter.AddtblSummaryMeterRow(tblSummaryMeterRow6);
					iSortOrder++;
				}
				dataReader.Close();
				iLastField = 0;
				// Consolidated "Overage" rows, one per group name, mapped by ordinal in the same
				// way as the non-consolidated overage block.
				sSQL = "SELECT tblServiceEquipmentContractMeterConsolidated.strMeterName AS CMID, 'Overage' AS strLevelName, Max(tblServiceEquipmentContractMeterConsolidatedCharge.lngLevelEnd) AS ChargeEnd, Min(tblServiceEquipmentContractMeterConsolidatedIncluded.lngClicksIncludedInterval) AS ClicksInc, 'Whatever' AS lngLevelEnd, Min(tblServiceEquipmentContractMeterConsolidated.dblOverage) AS dblCostPerClick, null AS StepDownLevelName, Min(tblServiceEquipmentContractMeterConsolidated.strMeterName) as MeterName ";
				sSQL += "FROM ((tblServiceEquipmentContractMeterConsolidated INNER JOIN tblServiceEquipmentContractMeter ON tblServiceEquipmentContractMeterConsolidated.lngSECMConID = tblServiceEquipmentContractMeter.lngSECMConID) LEFT JOIN tblServiceEquipmentContractMeterConsolidatedCharge ON tblServiceEquipmentContractMeterConsolidated.lngSECMConID = tblServiceEquipmentContractMeterConsolidatedCharge.lngSECMConID) INNER JOIN tblServiceEquipmentContractMeterConsolidatedIncluded ON tblServiceEquipmentContractMeterConsolidated.lngSECMConID = tblServiceEquipmentContractMeterConsolidatedIncluded.lngSECMConID ";
				sSQL += "WHERE (((tblServiceEquipmentContractMeter.ysnConsolidated)<>0)) GROUP BY tblServiceEquipmentContractMeter.lngSECID, tblServiceEquipmentContractMeterConsolidated.strMeterName ";
				sSQL += $"HAVING (((tblServiceEquipmentContractMeter.lngSECID)={sSECID})) ORDER BY tblServiceEquipmentContractMeter.lngSECID, tblServiceEquipmentContractMeterConsolidated.strMeterName;";
				dataReader = db.getDataReader(oleDbCommand, sSQL);
				while (dataReader.Read())
				{
					DataSetServiceContract.tblSummaryMeterRow tblSummaryMeterRow7 = dataSetServiceContract.tblSummaryMeter.NewtblSummaryMeterRow();
					// Here, without charge levels, the start is the included clicks plus 1: 2000
					// included gives 2001.
					if (!string.IsNullOrEmpty(dataReader["ChargeEnd"].ToString()))
					{
						tblSummaryMeterRow7["strFrom"] = Convert.ToInt32(dataReader["ChargeEnd"]) + 1;
					}
					else if (!string.IsNullOrEmpty(dataReader["ClicksInc"].ToString()))
					{
						tblSummaryMeterRow7["strFrom"] = Convert.ToInt32(dataReader["ClicksInc"]) + 1;
					}
					else
					{
						tblSummaryMeterRow7["strFrom"] = "0";
					}
					tblSummaryMeterRow7["strMeterID"] = dataReader.GetValue(0);
					tblSummaryMeterRow7["strLevelName"] = dataReader.GetValue(1);
					tblSummaryMeterRow7["strTo"] = dataReader.GetValue(4);
					tblSummaryMeterRow7["dblCostPerClick"] = dataReader.GetValue(5);
					tblSummaryMeterRow7["strStepDown"] = dataReader.GetValue(6);
					tblSummaryMeterRow7["MeterName"] = dataReader.GetValue(7);
					tblSummaryMeterRow7["SortOrder"] = iSortOrder;
					tblSummaryMeterRow7["lngSECID"] = sSECID;
					dataSetServiceContract.tblSummaryMeter.AddtblSummaryMeterRow(tblSummaryMeterRow7);
					iSortOrder++;
				}
				dataReader.Close();
				iLastField = 0;
				sRegionID = "";
				sRegionName = "";
				// Region of the bill-to customer. Because of the LEFT JOIN, a customer with no
				// region gives empty ID and name.
				sSQL = string.Format("SELECT tblRegion.strRegionID, tblRegion.strRegionName, tblCustomers.CustomerID FROM tblCustomers LEFT JOIN tblRegion ON tblCustomers.strRegionID = tblRegion.strRegionID WHERE (((tblCustomers.CustomerID)='{0}'))", sBillToID.Replace("'", "''"));
				dataReader = db.getDataReader(oleDbCommand, sSQL);
				dataReader.Read();
				if (dataReader.HasRows)
				{
					sRegionID = dataReader["strRegionID"].ToString();
					sRegionName = dataReader["strRegionName"].ToString();
				}
				dataReader.Close();
				// Adds user-defined table rows to the same dataset before it is written.
				UserScreens_Extended(sSECID, oleDbConnection, dataSetServiceContract);
				// The miscellaneous row is filled by position: bill-to address, company address,
				// company name, logo path, header text, region ID and region name.
				DataSetServiceContract.tblMiscellaneousRow tblMiscellaneousRow2 = dataSetServiceContract.tblMiscellaneous.NewtblMiscellaneousRow();
				tblMiscellaneousRow2[0] = AddressBlocks.getCustomerAddress(sBillToID, oleDbConnection, "SEC", "");
				tblMiscellaneousRow2[1] = AddressBlocks.getCompanyAddress(oleDbCommand);
				tblMiscellaneousRow2[2] = Program.sCompanyName;
				tblMiscellaneousRow2[3] = AddressBlocks.getLogoFilePath(oleDbCommand);
				tblMiscellaneousRow2[4] = db.getDataField(oleDbCommand, "SELECT memSECHeader FROM tblOptions");
				tblMiscellaneousRow2[5] = sRegionID;
				tblMiscellaneousRow2[6] = sRegionName;
				dataSetServiceContract.tblMiscellaneous.AddtblMiscellaneousRow(tblMiscellaneousRow2);
				// For a single contract, recipients are added with 259L and the prepared .index
				// file is moved into the listening folder. In a batch, 0L is used and
				// doBatchProcess writes the index instead.
				if (!ysnIsBatch)
				{
					EmailRecipients.addRecipients(259L, "SEC", sSECID, sBillToID, "", "", true);
					File.Move(Program.sInstallDir + Program.sSharedFileName + ".index", Program.sListeningFolder + Program.sSharedFileName + ".index");
				}
				else
				{
					EmailRecipients.addRecipients(0L, "SEC", sSECID, sBillToID, "", "", true);
				}
				if (dataSetServiceContract != null)
				{
					// FileMode.Create replaces any earlier file with the same shared name.
					// WriteSchema embeds the dataset schema in the XML.
					using (FileStream stream = new FileStream($"{Program.sListeningFolder}\\{Program.sSharedFileName}.xml", FileMode.Create))
					{
						dataSetServiceContract.WriteXml(stream, XmlWriteMode.WriteSchema);
					}
				}
				oleDbConnection.Close();
			}
			catch (Exception ex)
			{
				// Any failure above ends the dataset build for this contract, so no XML file is
				// written.
				Program.WriteError($"ContractXML{ex.Message}\r\n SQL = {sSQL}");
			}
		}

		/// <summary>
		/// Returns PM schedule text only when lSEID is found in the "|"-terminated list built by
		/// doXML, and "None" otherwise. Frequency 0 gives "Not Required", 1 the period text, 2
		/// days, 3 clicks, 4 days or clicks, and any other value "None". For example, 4 with 90 and
		/// 5000 gives "Every 90 days OR 5000 clicks".
		/// </summary>
		public static string checkPMAttach(long lSEID, string sPMSEList, int iPMFrequency, string sPMPeriod, string sPMDays, string sPMClicks)
		{
			if (sPMSEList.Contains(lSEID.ToString()))
			{
				switch (iPMFrequency)
				{
					case 0:
						return "Not Required";
					case 1:
						return sPMPeriod;
					case 2:
						return $"Every {sPMDays} days";
					case 3:
						return $"Every {sPMClicks} clicks";
					case 4:
						return $"Every {sPMDays} days OR {sPMClicks} clicks";
					default:
						return "None";
				}
			}
			return "None";
		}

		/// <summary>
		/// Reads PrintFilter.index and, for each filter row, produces the contract's XML through
		/// doXML in batch mode. If the report's .repx file can be copied, it appends a dtReports
		/// entry to BatchProcess.index. The finished index is then moved to the listening folder.
		/// An exception stops the rest of the batch, and the index is not moved.
		/// </summary>
		public static void doBatchProcess()
        {
            string sReportID = "";
            string sReportPath = "";
            string sAction = "";
            bool ysnXMLDataset = false;
            string sCCAccount = "";

            try
            {
                DataSetPrintFilter dataSetPrintFilter = new DataSetPrintFilter();
                // The finally block closes the file even when ReadXml throws.
                FileStream fileStream = new FileStream(Program.sInstallDir + "\\PrintFilter.index", FileMode.Open);
                try
                {
                    dataSetPrintFilter.ReadXml(fileStream);
                }
                finally
                {
                    fileStream.Close();
                    fileStream.Dispose();
                }
				sCCAccount = EmailRecipients.getCCAccount();
				// File.Delete does not throw when the file is missing, so a first run needs no
				// existence check.
				File.Delete(Program.sInstallDir + "BatchProcess.index");
				Program.WriteToFile("<?xml version=\"1.0\" standalone=\"yes\"?>", "BatchProcess.index");
                Program.WriteToFile("<DataSetBatchIndex xmlns=\"http://tempuri.org/DataSetBatchIndex.xsd\">", "BatchProcess.index");
				for (int iRow = 0; iRow < dataSetPrintFilter.tblFilter.Count; iRow++)
				{
					sReportID = dataSetPrintFilter.tblFilter[iRow].P1.ToString();
					sReportPath = dataSetPrintFilter.tblFilter[iRow].P2.ToString();
					sAction = dataSetPrintFilter.tblFilter[iRow].P3.ToString();
					// Whether the report uses a dataset is looked up by its path, with quotes
					// doubled.
					ysnXMLDataset = Convert.ToBoolean(db.getDataField2($"SELECT ysnXMLDataset FROM tblReport WHERE sReportPath = '{sReportPath.Replace("'", "''")}'"));
					// The shared name is the report path up to its first "." plus "-" plus the
					// report ID. For example, "Contract.repx" with ID 42 gives "Contract-42". A
					// path without "." makes Substring throw, which ends the whole batch.
					Program.sSharedFileName = $"{sReportPath.Substring(0, sReportPath.IndexOf("."))}-{sReportID}";
					// doXML catches and logs its own errors; a contract whose XML was not produced
					// gets no index entry.
					string sXmlFile = $"{Program.sListeningFolder}\\{Program.sSharedFileName}.xml";
					// Removing the old XML first means the File.Exists check after doXML reflects
					// this run only.
					if (ysnXMLDataset) File.Delete(sXmlFile);
					doXML(sReportID, true, ysnXMLDataset);
					if (ysnXMLDataset && !File.Exists(sXmlFile)) continue;
					// For reports without a dataset, doDB returns at once in batch mode, so only
					// the .repx copy decides whether an entry is written.
					if (!Program.copyRepxFile(sReportPath))
                    {
                        Program.WriteError($"ProgramThe .repx file ({sReportPath}) cannot be located or copied to local machine.\r\n ");
                    }
                    else
                    {
						// Each entry stores the report ID, the .repx path and the action. Filter
						// values P8 to P20 go into p01 to p13, and p14 holds the CC account. The
						// filter values and the CC account pass through encodeText, while the ID
						// and action do not.
						Program.WriteToFile("<dtReports>", "BatchProcess.index");
						Program.WriteToFile($"<sreportid>{db.checkEmpty(sReportID)}</sreportid>", "BatchProcess.index");
						Program.WriteToFile($"<sfilename>{Program.sListeningFolder + Program.sSharedFileName + ".repx"}</sfilename>", "BatchProcess.index");
						Program.WriteToFile($"<saction>{db.checkEmpty(sAction)}</saction>", "BatchProcess.index");
						Program.WriteToFile($"<p01>{Program.encodeText(db.checkEmpty(dataSetPrintFilter.tblFilter[iRow].P8.ToString()))}</p01>", "BatchProcess.index");
						Program.WriteToFile($"<p02>{Program.encodeText(db.checkEmpty(dataSetPrintFilter.tblFilter[iRow].P9.ToString()))}</p02>", "BatchProcess.index");
						Program.WriteToFile($"<p03>{Program.encodeText(db.checkEmpty(dataSetPrintFilter.tblFilter[iRow].P10.ToString()))}</p03>", "BatchProcess.index");
						Program.WriteToFile($"<p04>{Program.encodeText(db.checkEmpty(dataSetPrintFilter.tblFilter[iRow].P11.ToString()))}</p04>", "BatchProcess.index");
						Program.WriteToFile($"<p05>{Program.encodeText(db.checkEmpty(dataSetPrintFilter.tblFilter[iRow].P12.ToString()))}</p05>", "BatchProcess.index");
						Program.WriteToFile($"<p06>{Program.encodeText(db.checkEmpty(dataSetPrintFilter.tblFilter[iRow].P13.ToString()))}</p06>", "BatchProcess.index");
						Program.WriteToFile($"<p07>{Program.encodeText(db.checkEmpty(dataSetPrintFilter.tblFilter[iRow].P14.ToString()))}</p07>", "BatchProcess.index");
						Program.WriteToFile($"<p08>{Program.encodeText(db.checkEmpty(dataSetPrintFilter.tblFilter[iRow].P15.ToString()))}</p08>", "BatchProcess.index");
						Program.WriteToFile($"<p09>{Program.encodeText(db.checkEmpty(dataSetPrintFilter.tblFilter[iRow].P16.ToString()))}</p09>", "BatchProcess.index");
						Program.WriteToFile($"<p10>{Program.encodeText(db.checkEmpty(dataSetPrintFilter.tblFilter[iRow].P17.ToString()))}</p10>", "BatchProcess.index");
						Program.WriteToFile($"<p11>{Program.encodeText(db.checkEmpty(dataSetPrintFilter.tblFilter[iRow].P18.ToString()))}</p11>", "BatchProcess.index");
						Program.WriteToFile($"<p12>{Program.encodeText(db.checkEmpty(dataSetPrintFilter.tblFilter[iRow].P19.ToString()))}</p12>", "BatchProcess.index");
						Program.WriteToFile($"<p13>{Program.encodeText(db.checkEmpty(dataSetPrintFilter.tblFilter[iRow].P20.ToString()))}</p13>", "BatchProcess.index");
						Program.WriteToFile($"<p14>{Program.encodeText(sCCAccount)}</p14>", "BatchProcess.index");
						Program.WriteToFile("</dtReports>", "BatchProcess.index");
					}
				}
				Program.WriteToFile("</DataSetBatchIndex>", "BatchProcess.index");
				// File.Move throws if a BatchProcess.index is already waiting in the listening
				// folder. The catch below then logs it.
				File.Move(Program.sInstallDir + "BatchProcess.index", Program.sListeningFolder + "\\BatchProcess.index");
                dataSetPrintFilter.Dispose();
            }
            catch (Exception ex)
            {
                Program.WriteError($"doBatchProcess{ex.Message}\r\n");
            }
        }

        /// <summary>
        /// Used when a report needs no dataset. In a batch it does nothing. Otherwise, if the
        /// contract exists, it adds recipients for its bill-to customer and moves the prepared
        /// .index file into the listening folder. It has no try block, so failures, including a
        /// non-numeric sSECID, propagate out of doXML.
        /// </summary>
        public static void doDB(string sSECID, bool ysnIsBatch)
		{
			string sBillToID = "";
			string sSQL = "";
			if (ysnIsBatch)
			{
				return;
			}
			// Throws for anything other than a plain digit string, before sSECID is put into SQL
			// text.
			long.Parse(sSECID, NumberStyles.None, CultureInfo.InvariantCulture);
			OleDbConnection oleDbConnection = new OleDbConnection(db.ConnectionString);
			oleDbConnection.Open();
			OleDbCommand oleDbCommand = new OleDbCommand();
			oleDbCommand.Connection = oleDbConnection;
			OleDbDataReader oleDbDataReader = null;
			sSQL = $"SELECT tblServiceEquipmentContract.strBillToID_PB FROM tblServiceEquipmentContract WHERE (((tblServiceEquipmentContract.lngSECID)={sSECID}))";
			oleDbDataReader = db.getDataReader(oleDbCommand, sSQL);
			oleDbDataReader.Read();
			// With no contract row, no recipients are added and the .index file stays where it is.
			if (oleDbDataReader.HasRows)
			{
				sBillToID = oleDbDataReader["strBillToID_PB"].ToString();
				EmailRecipients.addRecipients(259L, "SEC", sSECID, sBillToID, "", "", true);
				File.Move(Program.sInstallDir + Program.sSharedFileName + ".index", Program.sListeningFolder + Program.sSharedFileName + ".index");
			}
			oleDbDataReader.Close();
			oleDbDataReader.Dispose();
			oleDbCommand.Dispose();
			oleDbConnection.Dispose();
		}

		/// <summary>
		/// Adds up the rates of all taxes linked to both the tax group and the tax category. doXML
		/// uses the sum as a multiplier, so rates of 0.05 and 0.07 on 1000 give 120. No match
		/// returns 0, and any error is logged and also returns 0.
		/// </summary>
		private static double getTaxRate(int lTaxGroupID, int lTaxCategoryID)
		{
			try
			{
				string sTaxRate = "";
				string sSQL = $"SELECT Sum(tblTaxList.TaxRate) AS SumOfTaxRate FROM (tblTaxList INNER JOIN tblTaxDetail ON tblTaxList.TaxID = tblTaxDetail.TaxID) INNER JOIN tblTaxCategoryCode ON tblTaxList.TaxID = tblTaxCategoryCode.lngTaxID GROUP BY tblTaxDetail.GroupID, tblTaxCategoryCode.lngTaxCategoryID HAVING (((tblTaxDetail.GroupID)={lTaxGroupID}) AND ((tblTaxCategoryCode.lngTaxCategoryID)={lTaxCategoryID}))";
				sTaxRate = db.getDataField2(sSQL);
				if (string.IsNullOrEmpty(sTaxRate))
				{
					return 0.0;
				}
				return Convert.ToDouble(sTaxRate);
			}
			catch (Exception ex)
			{
				Program.WriteError($"getTaxRate{ex.Message}\r\n");
				return 0.0;
			}
		}

		/// <summary>
		/// For each tblUserTables entry with category 'SEC' and a description, reads the first row
		/// of the named table whose lngPrimaryKey equals the contract ID. Field1 to Field5 are
		/// copied as text together with the entry's description. Tables with no matching row add
		/// nothing. An error stops the remaining tables, but rows already added stay in the
		/// dataset.
		/// </summary>
		private static void UserScreens_Extended(string lSECID, OleDbConnection dbConn, DataSetServiceContract ds)
		{
			try
			{
				string sTableName = "";
				// Throws unless the ID is a plain digit string, before it is placed into the
				// SELECT below.
				long.Parse(lSECID, NumberStyles.None, CultureInfo.InvariantCulture);
				OleDbCommand oleDbCommand = new OleDbCommand();
				oleDbCommand.Connection = dbConn;
				OleDbDataReader dataReader;
				// A second command is needed because each user table is read while the reader over
				// tblUserTables is still open.
				OleDbCommand oleDbCommand2 = new OleDbCommand();
				oleDbCommand2.Connection = dbConn;
				OleDbDataReader dataReader2;
				string sSQL = "";
				dataReader = db.getDataReader(oleDbCommand, "SELECT strTableName, strDescription FROM tblUserTables WHERE strCategory='SEC' AND strDescription IS Not Null");
				while (dataReader.Read())
				{
					sTableName = dataReader["strTableName"].ToString();
					// Entries with no table name are skipped, because no query could be built for
					// them.
					if (string.IsNullOrEmpty(sTableName))
					{
						continue;
					}
					sSQL = $"SELECT * FROM {sTableName} WHERE lngPrimaryKey = {lSECID}";
					dataReader2 = db.getDataReader(oleDbCommand2, sSQL);
					if (dataReader2.Read())
					{
						DataSetServiceContract.tblUserTablesRow tblUserTablesRow2 = ds.tblUserTables.NewtblUserTablesRow();
						tblUserTablesRow2["Field1"] = dataReader2["Field1"].ToString();
						tblUserTablesRow2["Field2"] = dataReader2["Field2"].ToString();
						tblUserTablesRow2["Field3"] = dataReader2["Field3"].ToString();
						tblUserTablesRow2["Field4"] = dataReader2["Field4"].ToString();
						tblUserTablesRow2["Field5"] = dataReader2["Field5"].ToString();
						tblUserTablesRow2["Description"] = dataReader["strDescription"].ToString();
						ds.tblUserTables.AddtblUserTablesRow(tblUserTablesRow2);
					}
					dataReader2.Close();
				}
				dataReader.Close();
			}
			catch (Exception ex)
			{
				Program.WriteError($"UserScreens_Extended{ex.Message}");
			}
		}
	}
}
