/*
 * Builds an inventory dataset for a list of item numbers and writes it, with its schema, to an XML
 * file. doXML_withFilter opens one OleDb connection and, for each requested item, loads its item
 * row, its per-warehouse stock rows and, for serialized items, its serial-number rows. The add
 * helpers pull in related supplier, category, model, warehouse and customer rows, first checking
 * whether the dataset already holds them. After the loop, optional extended checks add ordered
 * quantities or last-active dates, and a settings row is appended before the file is written. Each
 * query built from a db field list is preceded by the db call that fills that list.
 */
using System;
using System.IO;
using System.Reflection;
using System.Data;
using System.Data.OleDb;

namespace ZenriLia
{
	internal class InventoryCommon
	{
		/// <summary>
		/// Status types 6 and 28 restrict the stock and serial rows, and 28 also requires dblQIS
		/// &gt; 0 on the item. lngExtendedCheck 1 adds ordered quantities and 2 adds last-active
		/// dates. The function name "_SIMPOFFICE_ITEMQTYREC" adds received quantities for the
		/// tblSettings date range.
		/// </summary>
		public static void doXML_withFilter(int lngStatusType, DataSetStandardReport dsRecords, int lngExtendedCheck, String sFunctionName)
		{
			String tmpSQl="";
			String sLinkID = "";
			String sSupplierID ="";
			String sWarehouseID = "";
			// These values come from the current item row and are reused by the stock, related-row
			// and serial steps of the same iteration.
			long lngMCMNID=0;
			long lngCategory =0;
			bool ysnSerialized = false;
			String sCategoryName = "";
			DataSetInventory ds = new DataSetInventory();
			OleDbConnection dbConn = new OleDbConnection(db.ConnectionString);
			dbConn.Open(); 
			OleDbCommand dbCmd = new OleDbCommand();
			dbCmd.Connection = dbConn;
			OleDbDataReader dbDataReader=null;
			String sWhereLIGHT ="";
			String sWhereISev = "";
			String sWhereIFilter = "";
            String sWhereISFilter = "";
            bool isFilter = false;
            // Set true when the first filter row has type "W". The empty catch leaves it false
            // when tblFilter has no rows or the value is null.
            try
            {
                isFilter = dsRecords.tblFilter[0].sFilterType.Equals("W");
            }
            catch { }

            // For status types 6 and 28, stock rows must have a positive QuantityInStock and
            // serial rows must have status STK.
            if (lngStatusType == 6 || lngStatusType == 28)
			{
				sWhereLIGHT = " AND tblInventoryStockProf.QuantityInStock > 0 ";
				sWhereISev  = "  AND (tblInventorySerialized.Status='STK') ";
			}
						
			for (int i = 0; i < dsRecords.tblRecords.Count; i++)
			{
				try
				{
					sLinkID = dsRecords.tblRecords[i].sLinkID.ToString();
                    // sExtra is a comma-separated warehouse list with one trailing character,
                    // which Substring drops before quoteSQLList quotes each entry, e.g. "A,B,"
                    // becomes "A,B" and then "'A','B'".
                    if (isFilter && !String.IsNullOrEmpty(dsRecords.tblRecords[i].sExtra.ToString()))
					{
                        String sWarehouseIDs = quoteSQLList(dsRecords.tblRecords[i].sExtra.ToString().Substring(0, dsRecords.tblRecords[i].sExtra.ToString().Length - 1));
						sWhereIFilter = String.Format(" AND tblInventoryStockProf.WarehouseID IN ({0}) ", sWarehouseIDs);
						sWhereISFilter = String.Format(" AND tblInventorySerialized.WarehouseID IN ({0}) ", sWarehouseIDs);
					}
					try
					{
						// Fills db.tblInventory_FieldList, which the SELECT below inserts as its
						// column list.
						db.getInventory_FieldList();
						if (lngStatusType == 28)
						{
							tmpSQl = String.Format("SELECT {0} FROM tblInventory WHERE (((tblInventory.ItemNumber)='{1}') AND tblInventory.dblQIS > 0 AND tblInventory.ItemNumber<>'ZPurgedItem')",db.tblInventory_FieldList,escapeSQL(sLinkID));
						}
						else
						{
							tmpSQl = String.Format("SELECT {0} FROM tblInventory WHERE (((tblInventory.ItemNumber)='{1}') AND tblInventory.ItemNumber<>'ZPurgedItem')",db.tblInventory_FieldList,escapeSQL(sLinkID));
						}
						dbDataReader=db.getDataReader(dbCmd, tmpSQl);					
						// Only the first matching row is read. If the item is not found, the
						// reader is closed and the loop moves to the next record, so no stock,
						// related or serial rows are added for it.
						dbDataReader.Read();
						if (dbDataReader.HasRows)
						{
							DataSetInventory.tblInventoryRow cur = ds.tblInventory.NewtblInventoryRow();
							sSupplierID = dbDataReader["SupplierID"].ToString();
							lngMCMNID = long.Parse(dbDataReader["lngMCMNID"].ToString());
							lngCategory = long.Parse(dbDataReader["CategoryID"].ToString());
							ysnSerialized = Convert.ToBoolean(dbDataReader["Serialized"]);

							// Copies by column position, so the field list order must match the
							// column order of tblInventory in DataSetInventory.
							for (int j = 0; j < dbDataReader.FieldCount; j++)
							{
								cur[j] = dbDataReader.GetValue(j);
							}
							// GroupID is set to the model id so that item rows line up with the
							// Group rows that addMCMN creates under the same id.
							cur["GroupID"] = lngMCMNID.ToString();
							if (sFunctionName.Equals("_SIMPOFFICE_ITEMQTYREC"))
							{
								cur["dblQtyReceived"] = calculateQtyRec_SimplifiedOffice(1, sLinkID, Convert.ToDateTime(dsRecords.tblSettings[0].startdate), Convert.ToDateTime(dsRecords.tblSettings[0].enddate));
								cur["dblQtyReceived2"] = calculateQtyRec_SimplifiedOffice(2, sLinkID, Convert.ToDateTime(dsRecords.tblSettings[0].startdate), Convert.ToDateTime(dsRecords.tblSettings[0].enddate));
							}
							ds.tblInventory.AddtblInventoryRow(cur);
						}
						else
						{
							dbDataReader.Close();
							continue;
						}

						dbDataReader.Close();
						// The category name is looked up once per item and stamped on each of its
						// stock and warehouse rows below.
						sCategoryName = db.getDataField2(String.Format("SELECT tblCategory.Name FROM tblCategory WHERE tblCategory.CategoryID={0}" ,lngCategory));

					}
					catch(ConstraintException ex)
					{
						dbDataReader.Close();
					}

					try
					{
						db.getInventoryStockProf_FieldList();
						tmpSQl = String.Format("SELECT {0} FROM tblInventoryStockProf WHERE (((tblInventoryStockProf.ItemNumber)='{1}'){2}{3})",db.tblInventoryStockProf_FieldList,escapeSQL(sLinkID),sWhereLIGHT,sWhereIFilter);
						// The reader may still be open if the block above threw before closing it.
						// It is closed here before a new reader is opened on the same command.
						if (!dbDataReader.IsClosed)
						{
							dbDataReader.Close();
						}
						dbDataReader=db.getDataReader(dbCmd, tmpSQl);
						while(dbDataReader.Read())
						{
							DataSetInventory.tblInventoryStockProfRow cur2 = ds.tblInventoryStockProf.NewtblInventoryStockProfRow();
							sWarehouseID = dbDataReader["WarehouseID"].ToString();
							// Maps "Main" to "MAIN" so that both spellings share one warehouse key
							// in the dataset.
							if (sWarehouseID.Equals("Main"))
							{
								sWarehouseID = "MAIN";
							}

							for (int j = 0; j < dbDataReader.FieldCount; j++)
							{
								cur2[j] = dbDataReader.GetValue(j);
							}
							// Serialized items start at zero here. calculateQISSerialized later
							// overwrites this with the count of STK serial rows per warehouse.
							if (ysnSerialized)
							{
								cur2["QuantityInStock"] = 0;
							}
							cur2["WarehouseID"] = sWarehouseID;
							cur2["CategoryName"] = sCategoryName;
							ds.tblInventoryStockProf.AddtblInventoryStockProfRow(cur2);
							addWarehouse(sWarehouseID, ds, dbConn);
							// Non-serialized items get a warehouse row that mirrors the stock row.
							// Serialized items get theirs from the serial loop further down.
							if (!ysnSerialized)
							{
								DataSetInventory.tblStockItemsWarehouseRow tblSIW = ds.tblStockItemsWarehouse.NewtblStockItemsWarehouseRow();
								tblSIW["ItemNumber"] = cur2.ItemNumber;
								tblSIW["WarehouseID"] = sWarehouseID;
								// The typed LastInventoryDate getter throws on a null value, so
								// the date is copied only when the reader holds a value.
								if (dbDataReader["LastInventoryDate"] != System.DBNull.Value)
								{
									tblSIW["LastInventoryDate"] = cur2.LastInventoryDate;
								}
								tblSIW["ReorderPoint"] = cur2.ReorderPoint;
								tblSIW["ReorderQuantity"] = cur2.ReorderQuantity;
								tblSIW["QuantityInStock"] = cur2.QuantityInStock;
								tblSIW["CategoryName"] = cur2.CategoryName;
								ds.tblStockItemsWarehouse.AddtblStockItemsWarehouseRow(tblSIW);
							}
						}
						dbDataReader.Close();
					}
					catch(ConstraintException ex)
					{
						dbDataReader.Close();
					}

					// Each helper first checks the dataset, so a supplier, category or model
					// shared by several items is fetched and added once.
					addSupplier(sSupplierID, ds, dbConn);
					addCategory(lngCategory, ds, dbConn);
					addMCMN(lngMCMNID, ds, dbConn);

					if (ysnSerialized)
					{
						try
						{
							db.getInventorySerialized_FieldList();
							// Appends the status condition and the warehouse filter. Results are
							// ordered by WarehouseID.
							string WhereClause = String.Format(" (tblInventorySerialized.ItemNumber='{0}') {1}{2}", escapeSQL(sLinkID),sWhereISev,sWhereISFilter);
							tmpSQl = String.Format("SELECT {0} FROM tblInventorySerialized WHERE {1} ORDER BY WarehouseID",db.tblInventorySerialized_FieldList,WhereClause);
							if (!dbDataReader.IsClosed)
							{
								dbDataReader.Close();
							}
							dbDataReader=db.getDataReader(dbCmd, tmpSQl);
							while (dbDataReader.Read())
							{
								addSupplier(dbDataReader["SupplierID"].ToString(), ds, dbConn);
					
								if (!String.IsNullOrEmpty(dbDataReader["Customer"].ToString()))
								{
									addCustomer(dbDataReader["Customer"].ToString(), ds, dbConn);
								}

								sWarehouseID = dbDataReader["WarehouseID"].ToString();
					
								if (sWarehouseID.Equals("Main"))
								{
									sWarehouseID = "MAIN";
								}
				
								DataSetInventory.tblInventorySerializedRow cur3 = ds.tblInventorySerialized.NewtblInventorySerializedRow();
								// WarehouseID is reset to the normalized value on each pass before
								// the positional copy, so the normalized value survives unless
								// WarehouseID is the last column copied.
								for (int j = 0; j < dbDataReader.FieldCount; j++)
								{
									cur3["WarehouseID"] =sWarehouseID;
									cur3[j] = dbDataReader.GetValue(j);
								}
								ds.tblInventorySerialized.AddtblInventorySerializedRow(cur3);
					
								DataRow[] rw2 = ds.tblStockItemsWarehouse.Select(String.Format("ItemNumber= '{0}' AND WarehouseID='{1}'",sLinkID,dbDataReader["WarehouseID"].ToString()));
								// Adds a zero-quantity warehouse row when none exists for this
								// item and warehouse, giving calculateQISSerialized a row to
								// update.
								if (rw2.Length==0)
								{
									DataSetInventory.tblStockItemsWarehouseRow cur4 = ds.tblStockItemsWarehouse.NewtblStockItemsWarehouseRow();
									cur4["ItemNumber"] = cur3.ItemNumber;
									cur4["WarehouseID"]=sWarehouseID;
									cur4["QuantityInStock"]=0;
									cur4["CategoryName"]=sCategoryName;
									ds.tblStockItemsWarehouse.AddtblStockItemsWarehouseRow(cur4);
								}
                                
								// One serial-number row is added for each serial record read.
								DataSetInventory.tblStockSerialNumbersRow cur5 = ds.tblStockSerialNumbers.NewtblStockSerialNumbersRow();
								cur5["SerialNumber"] =cur3.SerialNumber;
								cur5["ItemNumber"] = cur3.ItemNumber;
								cur5["WarehouseID"] =sWarehouseID;
								ds.tblStockSerialNumbers.AddtblStockSerialNumbersRow(cur5);
							}
							dbDataReader.Close();
							// Runs after all serial rows are loaded, to write per-warehouse
							// in-stock counts into the stock and warehouse rows.
							calculateQISSerialized(sLinkID, ds, dbConn);
						}
						catch(ConstraintException ex)
						{
							dbDataReader.Close();
						}
					}
				}
				catch(ConstraintException ex)
				{
					dbDataReader.Close();
				}
				catch(Exception ex)
				{
					Program.WriteError(String.Format("InventoryCommon.doXML{0}\r\n SQL = {1}", ex.Message,tmpSQl));
					if (dbDataReader != null)
					{
						dbDataReader.Close();
					}
				}
			}
			// Each stock row gets the open quantity on approved, open, unreceived purchase orders
			// for its item and warehouse. Each item then gets the sum of those values as dblQOO,
			// plus its open sales-order quantity as dblCustQO. For example, warehouses with 5 and
			// 3 on order give dblQOO 8.
			if (lngExtendedCheck == 1)
			{
				int z = 0;
				int k = 0;
				String sTemp = "";
				DataRow[] rows = ds.tblInventoryStockProf.Select("");
				foreach (DataRow dr in rows)
				{
					String sTempItemNumber ="";
					String sTempWhseID = "";
					// rows[z] is the same row as dr, because z advances once per loop pass.
					sTempItemNumber = rows[z].Field<string>("ItemNumber");
					sTempWhseID = rows[z].Field<string>("WarehouseID");
					sTemp = "SELECT Sum(tblPOLineItem.dblQuantityOrdered) AS QOO FROM tblPO INNER JOIN tblPOLineItem ON tblPO.strPONumber = tblPOLineItem.strPONumber ";
					sTemp += "WHERE (((tblPO.strApprovedBy) Is Not Null) AND ((tblPO.strStatus) Is Null) AND ((tblPO.ysnReceived)=0)) GROUP BY tblPOLineItem.strItemNumber, tblPO.strWarehouseID ";
					sTemp += String.Format("HAVING (((tblPOLineItem.strItemNumber)='{0}') AND ((tblPO.strWarehouseID)='{1}'))",escapeSQL(sTempItemNumber),escapeSQL(sTempWhseID));

					String SQLSQO = db.getDataField2(sTemp);
					// An empty result, meaning no matching order group, leaves dblWarehouseQOO
					// unset.
					if (!String.IsNullOrEmpty(SQLSQO))
					{
						dr.SetField<double>("dblWarehouseQOO",Convert.ToDouble(SQLSQO));
					}
					z++;
				}	
				DataRow[] rowsInv = ds.tblInventory.Select("");
				foreach (DataRow dr in rowsInv)
				{
					String sTempInventoryItemNo = "";

					sTempInventoryItemNo = rowsInv[k].Field<string>("ItemNumber");
					try
					{		
						// Compute returns DBNull when none of the item's stock rows has a
						// dblWarehouseQOO value, and in that case dblQOO is left unset.
						object oQOO = ds.tblInventoryStockProf.Compute("SUM(dblWarehouseQOO)", String.Format("ItemNumber='{0}'", sTempInventoryItemNo));
						if (oQOO != null && oQOO != DBNull.Value)
						{
							dr.SetField<double>("dblQOO",Convert.ToDouble(oQOO));
						}
						sTemp = "SELECT Sum(tblSalesOrderLineItem.dblTotalQuantityOrdered) AS Qty FROM tblSalesOrder INNER JOIN tblSalesOrderLineItem ON tblSalesOrder.strSalesOrderNumber = tblSalesOrderLineItem.strSalesOrderNumber ";
						sTemp += "WHERE (((tblSalesOrder.strType)='I') AND ((tblSalesOrder.ysnPrinted)<>0) AND ((tblSalesOrder.ysnConverted)=0) AND ((tblSalesOrder.strStatus) Is Null Or (tblSalesOrder.strStatus)<>'VOID')) ";
						sTemp += String.Format("GROUP BY tblSalesOrderLineItem.strItemNumber HAVING (((tblSalesOrderLineItem.strItemNumber)='{0}'))",escapeSQL(sTempInventoryItemNo));

						String SQLSQO = db.getDataField2(sTemp);
						if (!String.IsNullOrEmpty(SQLSQO))
						{
							dr.SetField<double>("dblCustQO",Convert.ToDouble(SQLSQO));
						}
					}
					catch(Exception ex)
					{
					}
					k++;
				}	

			}

			if (lngExtendedCheck == 2)
			{
				getItemLastActiveDate(ds,dbConn);
			}
			// Adds one row of miscellaneous data: column 0 holds the model label, and columns 2
			// and 3 hold the start and end dates when they are supplied.
			if (dsRecords.tblSettings.Rows.Count > 0)
			{
				String sMC = "Model Class \\ Model Number";
                DataSetInventory.tblMiscellaneousRow cur6 = ds.tblMiscellaneous.NewtblMiscellaneousRow();
				cur6[0] = sMC;
				if (!String.IsNullOrEmpty(dsRecords.tblSettings[0].startdate))
				{
					cur6[2]= Convert.ToDateTime(dsRecords.tblSettings[0].startdate);
				}
				if (!String.IsNullOrEmpty(dsRecords.tblSettings[0].enddate))
				{
					cur6[3] = Convert.ToDateTime(dsRecords.tblSettings[0].enddate);
				}
				ds.tblMiscellaneous.AddtblMiscellaneousRow(cur6);
			}

			if (ds != null)
			{
				String sAppStartFolder = Path.GetDirectoryName(Assembly.GetAssembly(typeof(Program)).CodeBase).Remove(0,6);
				if (Program.sListeningFolder == string.Empty || Program.sListeningFolder == null)
				{
					Program.sListeningFolder = sAppStartFolder;
				} 

				// A missing name, or the name "dashboardService", is replaced with
				// "dashboardInventory".
				if (Program.sSharedFileName == string.Empty || Program.sSharedFileName == null || Program.sSharedFileName == "dashboardService")
				{
					Program.sSharedFileName = "dashboardInventory";
				}
				// FileMode.Create overwrites any existing file. WriteSchema embeds the schema so
				// that readers get typed columns back.
				using (FileStream fs = new FileStream(String.Format("{0}{1}.xml",Program.sListeningFolder + "\\",Program.sSharedFileName),FileMode.Create))
				{
					ds.WriteXml(fs, XmlWriteMode.WriteSchema);
				}
				dbConn.Dispose();
				dbCmd.Dispose();
				ds.Dispose();
			}
		}

		/// <summary>
		/// For each item row, takes the latest invoice date and the latest purchase-order date
		/// among documents with a null status, and stores the later of the two in
		/// dtmLastActiveDate. Any exception stops the remaining items and logs the last SQL.
		/// </summary>
		private static void getItemLastActiveDate(DataSetInventory ds, OleDbConnection dbConn)
		{
			int x = 0;
			String sTemp="";
			try
			{
				DataRow[] rowsItems = ds.tblInventory.Select("");
				foreach (DataRow dr in rowsItems)
				{
					String	sInventoryItemNo = "";
                    DateTime? dActiveDate = null;

					sInventoryItemNo = rowsItems[x].Field<string>("ItemNumber");
				
					sTemp = "SELECT Max(tblInvoice.dtmDate) AS LastDate FROM tblInvoice INNER JOIN tblInvoiceLineItem ON tblInvoice.strInvoiceNumber = tblInvoiceLineItem.strInvoiceNumber ";
					sTemp += String.Format("WHERE (((tblInvoiceLineItem.strItemNumber)='{0}') AND ((tblInvoice.strStatus) Is Null))",escapeSQL(sInventoryItemNo));

					String SQLSQO = db.getDataField2(sTemp);
					if (!String.IsNullOrEmpty(SQLSQO))
					{
                        dActiveDate = (Convert.ToDateTime(SQLSQO));
					}

					sTemp = "SELECT Max(tblPO.dtmDate) AS LastDate FROM tblPO INNER JOIN tblPOLineItem ON tblPO.strPONumber = tblPOLineItem.strPONumber ";
					sTemp += String.Format("WHERE (((tblPOLineItem.strItemNumber)='{0}') AND ((tblPO.strStatus) Is Null))",escapeSQL(sInventoryItemNo));

					SQLSQO = db.getDataField2(sTemp);
					if (!String.IsNullOrEmpty(SQLSQO))
					{
                        // The PO date replaces the invoice date only when it is later. With no
                        // invoice date, the PO date is used as it stands.
                        if (dActiveDate.HasValue)
							{
                                if (Convert.ToDateTime(SQLSQO) > dActiveDate.GetValueOrDefault())
								{
                                    dActiveDate = (Convert.ToDateTime(SQLSQO));
								}
							}
							else
							{
								dActiveDate = (Convert.ToDateTime(SQLSQO));
							}
					}
					
					if(dActiveDate.HasValue)
						{
							dr.SetField<DateTime>("dtmLastActiveDate",Convert.ToDateTime(dActiveDate));
						}
					x++;
				}	
				
			}
			catch(Exception ex)
			{
				Program.WriteError(String.Format("InventoryCommon.getItemLastActiveDate{0}\r\n SQL = {1}",ex.Message,sTemp));
			}
		}
		/// <summary>
		/// Counts STK serial rows per warehouse for one item, using Sum(1) as a row count. Each
		/// count is written into the matching stock row and warehouse row, and warehouses without a
		/// matching row are skipped. For example, three STK serials in MAIN give QuantityInStock 3.
		/// </summary>
		private static void calculateQISSerialized(String sItemNumber, DataSetInventory ds, OleDbConnection dbConn)
		{
			try
			{
				OleDbCommand dbCmd = new OleDbCommand();
				dbCmd.Connection = dbConn;
				String sSQl = "SELECT tblInventorySerialized.ItemNumber, tblInventorySerialized.WarehouseID, Sum(1) AS QIS FROM tblInventorySerialized ";
				sSQl += "WHERE (((tblInventorySerialized.Status)='STK')) GROUP BY tblInventorySerialized.ItemNumber, tblInventorySerialized.WarehouseID ";
				sSQl += String.Format("HAVING (((tblInventorySerialized.ItemNumber)='{0}'))",escapeSQL(sItemNumber));
				OleDbDataReader dbDataReader = db.getDataReader(dbCmd, sSQl);
				while(dbDataReader.Read())
				{
					DataRow[] rw = ds.tblInventoryStockProf.Select(String.Format("ItemNumber= '{0}' AND WarehouseID='{1}'",sItemNumber,dbDataReader["WarehouseID"].ToString()));
					if (rw.Length != 0)
					{
						rw[0].SetField<double>("QuantityInStock",Convert.ToDouble(dbDataReader["QIS"]));
					}
					DataRow[] rw2 = ds.tblStockItemsWarehouse.Select(String.Format("ItemNumber= '{0}' AND WarehouseID='{1}'",sItemNumber,dbDataReader["WarehouseID"].ToString()));
					if (rw2.Length != 0)
					{
						rw2[0].SetField<double>("QuantityInStock",Convert.ToDouble(dbDataReader["QIS"]));
					}
				}
				dbDataReader.Close();
			}
			catch(ConstraintException ex)
			{
			}
		}

		/// <summary>
		/// Returns the received quantity for an item on purchase orders received between start and
		/// end. Source 1 matches one supplier ID, and any other source matches a fixed list.
		/// COALESCE returns 0 when nothing matches. The dates are inserted using DateTime's default
		/// string form. On failure, the SQL is logged and 0 is returned.
		/// </summary>
		private static double calculateQtyRec_SimplifiedOffice(int iSource,String ItemNumber, DateTime start, DateTime end)
		{
			String sql2 = "";
			try
			{		
                //HP = 1, Synnex = 2
                if (iSource == 1)
                {
                    sql2 = string.Format("SELECT(select COALESCE(SUM(dblQuantityReceived), 0) AS QtyRec FROM tblPO INNER JOIN tblPOLineItem ON tblPO.strPONumber = tblPOLineItem.strPONumber WHERE(tblPO.strSupplierID = 'HP INC') AND(tblPO.dtmDateReceived Between '{0}' AND '{1}') AND (tblPOLineItem.strItemNumber = '{2}'))", start, end, escapeSQL(ItemNumber));
                }
                else
                {
                    String sVendorIDs = "'AZERTY', 'DLL Synnex', 'SYNNEX', 'HP INC', 'Supplies Net'";
                    sql2 = string.Format("SELECT(select COALESCE(SUM(dblQuantityReceived), 0) AS QtyRec FROM tblPO INNER JOIN tblPOLineItem ON tblPO.strPONumber = tblPOLineItem.strPONumber WHERE(tblPO.strSupplierID IN ({3})) AND(tblPO.dtmDateReceived Between '{0}' AND '{1}') AND (tblPOLineItem.strItemNumber = '{2}'))", start, end, escapeSQL(ItemNumber), sVendorIDs);
                }

                return Convert.ToDouble(db.getDataField2(sql2));
			}
			catch(Exception ex)
			{
				Program.WriteError(String.Format("InventoryCommon.calculateQtyRec_SimplifiedOffice{0}\r\n SQL = {1}", ex.Message,sql2));
				return 0;
			}
		}
		/// <summary>
		/// Adds a supplier row once: if the dataset has no row for the ID, the first database match
		/// is copied by position. If there is no match, nothing is added. ConstraintExceptions are
		/// ignored. addCategory, addWarehouse and addCustomer follow the same pattern.
		/// </summary>
		private static void addSupplier(String sSupplierID,  DataSetInventory ds, OleDbConnection dbConn)
		{
			try
			{
				OleDbCommand dbCmd = new OleDbCommand();
				dbCmd.Connection = dbConn;
				String sSQl="";
				db.getSuppliers_FieldList();
				DataRow[] rw = ds.tblSuppliers.Select(String.Format("SupplierID= '{0}'",sSupplierID));
				if (rw.Length == 0)
				{
					sSQl = String.Format("SELECT {1} FROM tblSuppliers WHERE (((tblSuppliers.SupplierID)='{0}'))",escapeSQL(sSupplierID),db.tblSuppliers_FieldList);
					OleDbDataReader dbDataReader = db.getDataReader(dbCmd, sSQl);
					dbDataReader.Read();
					if (dbDataReader.HasRows)
					{
						DataSetInventory.tblSuppliersRow cur2 = ds.tblSuppliers.NewtblSuppliersRow();
						for (int i = 0; i < dbDataReader.FieldCount; i++)
						{
							cur2[i] = dbDataReader.GetValue(i);
						}
						ds.tblSuppliers.AddtblSuppliersRow(cur2);
					}
					dbDataReader.Close();
				}
			}
			catch(ConstraintException ex)
			{
			}
		}


		/// <summary>
		/// Uses an explicit column list rather than a db field list. The numeric ID is inserted
		/// unquoted.
		/// </summary>
		private static void addCategory(long lCategoryID,  DataSetInventory ds, OleDbConnection dbConn)
		{
			try
			{
				OleDbCommand dbCmd = new OleDbCommand();
				dbCmd.Connection = dbConn;
				
				DataRow[] rw = ds.tblCategory.Select(String.Format("CategoryID= {0}",lCategoryID));
				if (rw.Length == 0)
				{
					String sSQl = String.Format("SELECT CategoryID, Name, TrackUsage, Comments, SortOrder, ysnServUnit FROM tblCategory WHERE (((tblCategory.CategoryID)={0}))",lCategoryID);
					OleDbDataReader dbDataReader = db.getDataReader(dbCmd, sSQl);
					dbDataReader.Read();
					if (dbDataReader.HasRows)
					{
						DataSetInventory.tblCategoryRow cur2 = ds.tblCategory.NewtblCategoryRow();
						for (int i = 0; i < dbDataReader.FieldCount; i++)
						{
							cur2[i] = dbDataReader.GetValue(i);
						}
						ds.tblCategory.AddtblCategoryRow(cur2);
					}
					dbDataReader.Close();
				}
			}
			catch(ConstraintException ex)
			{
			}
		}

		/// <summary>
		/// Along with the model row, adds a Group row holding the ID and a "class \ number" label,
		/// e.g. "X \ 100". The Group row is added even when no model row is found, and in that case
		/// its label is empty.
		/// </summary>
		private static void addMCMN(long lMCMNID,  DataSetInventory ds, OleDbConnection dbConn)
		{
			try
			{
				String sMC = "";
				OleDbCommand dbCmd = new OleDbCommand();
				dbCmd.Connection = dbConn;
				db.getMCMN_FieldList();
				DataRow[] rw = ds.tblMCMN.Select(String.Format("lngMCMNID= {0}",lMCMNID));
				if (rw.Length == 0)
				{
					String sSQl = String.Format("SELECT {1} FROM tblMCMN WHERE (((tblMCMN.lngMCMNID)={0}))",lMCMNID,db.tblMCMN_FieldList);
					OleDbDataReader dbDataReader = db.getDataReader(dbCmd, sSQl);
					dbDataReader.Read();
					if (dbDataReader.HasRows)
					{
						sMC = String.Format("{0} \\ {1}", dbDataReader["strModelClass"].ToString(),dbDataReader["strModelNumber"].ToString());
						DataSetInventory.tblMCMNRow cur2 = ds.tblMCMN.NewtblMCMNRow();
						for (int i = 0; i < dbDataReader.FieldCount; i++)
						{
							cur2[i] = dbDataReader.GetValue(i);
						}
						ds.tblMCMN.AddtblMCMNRow(cur2);
					}
					dbDataReader.Close();
					DataSetInventory.GroupRow cur3 = ds.Group.NewGroupRow();
					cur3[0] = lMCMNID;
					cur3[1] = sMC;
					ds.Group.AddGroupRow(cur3);
				}
			}
			catch(ConstraintException ex)
			{
			}
		}

		/// <summary>
		/// Adds the warehouse row for an ID once. doXML_withFilter calls it for each stock row
		/// after "Main" has been mapped to "MAIN".
		/// </summary>
		private static void addWarehouse(String sWarehouseID, DataSetInventory ds, OleDbConnection dbConn)
		{
			try
			{
				OleDbCommand dbCmd = new OleDbCommand();
				dbCmd.Connection = dbConn;
				
				DataRow[] rw = ds.tblWarehouses.Select(String.Format("WarehouseID= '{0}'", sWarehouseID));
				if (rw.Length == 0)
				{
					db.getWarehouses_FieldList();
					String sSQl = String.Format("SELECT {0} FROM tblWarehouses WHERE (((tblWarehouses.WarehouseID)='{1}'))",db.tblWarehouses_FieldList,escapeSQL(sWarehouseID));
					OleDbDataReader dbDataReader = db.getDataReader(dbCmd, sSQl);
					dbDataReader.Read();
					if (dbDataReader.HasRows)
					{
						DataSetInventory.tblWarehousesRow cur2 = ds.tblWarehouses.NewtblWarehousesRow();
						for (int i = 0; i < dbDataReader.FieldCount; i++)
						{
							cur2[i] = dbDataReader.GetValue(i);
						}
						ds.tblWarehouses.AddtblWarehousesRow(cur2);
					}
					dbDataReader.Close();
				}
			}
			catch(ConstraintException ex)
			{
			}
		}

		/// <summary>
		/// Adds the customer row for an ID once. It is called for each serial record that names a
		/// customer.
		/// </summary>
		private static void addCustomer(String sCustomerID,  DataSetInventory ds, OleDbConnection dbConn)
		{
			try
			{
				OleDbCommand dbCmd = new OleDbCommand();
				dbCmd.Connection = dbConn;
				
				DataRow[] rw = ds.tblCustomers.Select(String.Format("CustomerID= '{0}'", sCustomerID));
				if (rw.Length == 0)
				{
					db.getCustomers_FieldList();
					String sSQl = String.Format("SELECT {0} FROM tblCustomers WHERE (((tblCustomers.CustomerID)='{1}'))",db.tblCustomers_FieldList,escapeSQL(sCustomerID));
					OleDbDataReader dbDataReader = db.getDataReader(dbCmd, sSQl);
					dbDataReader.Read();
					if (dbDataReader.HasRows)
					{
						DataSetInventory.tblCustomersRow cur2 = ds.tblCustomers.NewtblCustomersRow();
						for (int i = 0; i < dbDataReader.FieldCount; i++)
						{
							cur2[i] = dbDataReader.GetValue(i);
						}
						ds.tblCustomers.AddtblCustomersRow(cur2);
					}
					dbDataReader.Close();
				}
			}
			catch(ConstraintException ex)
			{
			}
		}

		/// <summary>
		/// Doubles single quotes so that a value fits inside a quoted SQL literal, e.g. O'Neil
		/// becomes O''Neil. Null is returned as null.
		/// </summary>
		private static String escapeSQL(String sValue)
		{
			if (sValue == null)
			{
				return null;
			}
			return sValue.Replace("'", "''");
		}

		/// <summary>
		/// Splits on commas, trims each entry, and strips existing outer quotes while undoing
		/// doubled quotes, then re-escapes and re-quotes. For example, "'A''B', C" becomes
		/// "'A''B','C'".
		/// </summary>
		private static String quoteSQLList(String sList)
		{
			String[] parts = sList.Split(',');
			for (int i = 0; i < parts.Length; i++)
			{
				String s = parts[i].Trim();
				if (s.Length >= 2 && s.StartsWith("'") && s.EndsWith("'"))
				{
					s = s.Substring(1, s.Length - 2).Replace("''", "'");
				}
				parts[i] = "'" + escapeSQL(s) + "'";
			}
			return String.Join(",", parts);
		}
	}
}
