/*
 * Gathers the supplier row and its contacts for each selected report record into a supplier
 * dataset, adds a company header row, and saves the dataset with its schema as an XML file. For
 * each record's link ID it runs a supplier query and then a contact query over one shared
 * connection and command, copying reader columns into new rows by position. Errors are caught per
 * record, so the loop moves on to the next record. The output folder and file name come from
 * static Program fields, which get defaults here when empty and keep them for later calls.
 */
using System.Data;
using System.Data.OleDb;
using System.IO;
using System.Reflection;
using System;

namespace ZenriLia
{
	internal class SupplierCommon
	{
		public static void doXML_withFilter(int lngStatusType, DataSetStandardReport dsRecords, int lngExtendedCheck, string sFunctionName)
		{
			string sSQL = "";
			string supplierID = "";
			var dsSuppliers = new DataSetSupplier();
			// The connection and command are shared by every query and by the company address
			// lookup below, and are disposed only after the XML is written.
			OleDbConnection cn = new OleDbConnection(db.ConnectionString);
			cn.Open();
			OleDbCommand cmd = new OleDbCommand();
			cmd.Connection = cn;
			OleDbDataReader dr = null;

			// ******************************************************************
			// * Get the supplier and its contacts for each selected record
			// ******************************************************************
			for (var j = 0; j < dsRecords.tblRecords.Count; j++)
			{
				try
				{
					supplierID = dsRecords.tblRecords[j].sLinkID.ToString();
					// Doubling single quotes lets the ID sit inside a quoted SQL literal, so an ID
					// of O'Neil becomes O''Neil.
					string safeSupplierID = supplierID.Replace("'", "''");

					try
					{
						// ******************************************************************
						// * Used for the detail portion of the dataset
						// ******************************************************************
						db.getSuppliers_FieldList();

						sSQL = $"SELECT {db.tblSuppliers_FieldList} FROM tblSuppliers WHERE (((tblSuppliers.SupplierID)='{safeSupplierID}'))";

						dr = db.getDataReader(cmd, sSQL);
						// Only the first matching supplier row is read and copied.
						dr.Read();

						if (dr.HasRows == true)
						{
							var newrow = dsSuppliers.tblSuppliers.NewtblSuppliersRow();

							// Values are copied by ordinal, so the field list's column order must
							// match the typed table's column order.
							for (var i = 0; i < dr.FieldCount; i++)
								newrow[i] = dr.GetValue(i);

							dsSuppliers.tblSuppliers.Rows.Add(newrow);
						}

						dr.Close();
					}
					catch (ConstraintException e)
					{
						// A constraint violation while adding the supplier row skips that row, but
						// the contact query for the same record still runs.
						dr.Close();
					}

					try
					{
						sSQL = "SELECT tblRequesterSuppliers.FirstName, tblRequesterSuppliers.MiddleInitial, tblRequesterSuppliers.LastName, " +
							"tblRequesterSuppliers.Comments, tblRequesterSuppliers.Phone, tblRequesterSuppliers.intExtension, tblRequesterSuppliers.RequesterFax, " +
							"tblRequesterSuppliers.RequesterOtherPhone, tblRequesterSuppliers.RequesterPager, tblRequesterSuppliers.strRequesterEmail, " +
							"tblRequesterSuppliers.strRequesterTitle, tblRequesterSuppliers.ysnActive, tblRequesterSuppliers.CustomerID, tblRequesterSuppliers.ysnMainContact " +
							"FROM tblRequesterSuppliers ";
						// Contacts are matched on CustomerID, which holds the supplier ID.
						sSQL += $"WHERE (((tblRequesterSuppliers.CustomerID)='{safeSupplierID}'))";

						dr = db.getDataReader(cmd, sSQL);

						while (dr.Read())
						{
							// One contact row is added for each contact sharing this CustomerID.
							var newrow = dsSuppliers.tblRequester.NewtblRequesterRow();

							for (var i = 0; i < dr.FieldCount; i++)
								newrow[i] = dr.GetValue(i);

							dsSuppliers.tblRequester.AddtblRequesterRow(newrow);
						}

						dr.Close();

					}
					catch (ConstraintException e)
					{
						dr.Close();
					}

				}
				catch (ConstraintException e) 
				{ 
					dr.Close();
				}
				catch (Exception Ex)
				{
					// Any other failure is logged with the SQL last attempted, and processing
					// continues with the next record.
					Program.WriteError($"SupplierCommon.doXML{Ex.Message}\r\n SQL = {sSQL}");
					dr?.Close();
				}
			}


			// ******************************************************************
			// * Build company header record
			// ******************************************************************
			if (dsRecords.tblSettings.Rows.Count > 0)
			{
				// The header row is built only when settings exist; column 0 gets the company
				// address and column 1 is left unset.
				var newMiscrow = dsSuppliers.tblMiscellaneous.NewtblMiscellaneousRow();
				newMiscrow[0] = AddressBlocks.getCompanyAddress(cmd);

				if (!string.IsNullOrEmpty(dsRecords.tblSettings[0].startdate))
				{
					// An empty start or end date leaves its column unset rather than failing the
					// conversion.
					newMiscrow[2] = Convert.ToDateTime(dsRecords.tblSettings[0].startdate);
				}
				if (!string.IsNullOrEmpty(dsRecords.tblSettings[0].enddate))
				{
					newMiscrow[3] = Convert.ToDateTime(dsRecords.tblSettings[0].enddate);
				}

				dsSuppliers.tblMiscellaneous.AddtblMiscellaneousRow(newMiscrow);
			}

			if (dsSuppliers == null)
			{
				return;
			}

			/*****************************************************************
			* Build Path to save XML
			*****************************************************************/
			string Folder = Path.GetDirectoryName(Assembly.GetAssembly(typeof(Program)).CodeBase).Remove(0, 6);

			// Folder is the executable's directory, with the six-character URI scheme prefix
			// dropped that GetDirectoryName leaves on the CodeBase value.
			if (Program.sListeningFolder == string.Empty || Program.sListeningFolder == null)
			{
				Program.sListeningFolder = Folder;
			}
	
			// The name "dashboardService" is swapped for "dashboardInventory", just like an empty
			// name.
			if (Program.sSharedFileName == string.Empty || Program.sSharedFileName == null || Program.sSharedFileName == "dashboardService")
			{
				Program.sSharedFileName = "dashboardInventory";
			}

			/*****************************************************************
			* Save dataset to xml file
			*****************************************************************/
			using (FileStream objStream = new FileStream($@"{Program.sListeningFolder + @"\"}{Program.sSharedFileName}.xml", FileMode.Create))
			{
				// FileMode.Create overwrites any earlier file of the same name, and WriteSchema
				// stores the table definitions alongside the rows.
				dsSuppliers.WriteXml(objStream, XmlWriteMode.WriteSchema);
			}

			cn.Dispose();
			cmd.Dispose();
			dsSuppliers.Dispose();
		}
    }
}
