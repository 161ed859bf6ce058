/*
 * Builds the XML data files that invoice reports print from. Each builder reads one invoice, or
 * every invoice of a consolidation, over one OleDb connection and fills a typed DataSet table by
 * table. It then writes the DataSet with its schema to Program.sListeningFolder under
 * Program.sSharedFileName. doXML handles a single invoice and picks its sections by invoice type
 * (PB, SB, I) and its formatting variants by the report's uppercased FunctionName; the two
 * consolidated builders do the same for groups, and doDB and doDBConsolidated only register e-mail
 * recipients for reports without a dataset. doBatchProcess sets Program.sReportName and
 * Program.sSharedFileName before each call, because the builders read those statics, and records
 * each produced report in BatchProcess.index. Errors are logged through Program.WriteError instead
 * of thrown, so a build that fails before its final write leaves no new XML file.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.IO;

namespace ZenriLia
{
	/// <summary>
	/// Keeps no state of its own; all methods are static and share data only through Program's
	/// static fields, the database and the DataSet passed between them.
	/// </summary>
	class InvoiceXML
	{
		/// <summary>
		/// Empty, since the class keeps no instance state.
		/// </summary>
		public InvoiceXML()
		{
		}



		//================================================================================================
		//SALES INVOICE
		//================================================================================================
		public static void doXML(string sInvoiceNumber, string sInvoiceType, bool ysnIsBatch, bool ysnXMLDataset, int iExtendedValue = 0)
		{
			// When ysnXMLDataset is false, the work is handed to doDB. Otherwise the invoice is
			// built in a fixed order: header and requester, line items, grouped customers,
			// discounts, other charges, SB expenses and tasks, PB details and summaries,
			// customers, taxes, charges, user rows, address blocks, then the file write. Later
			// sections read values and tables filled by earlier ones, so the order cannot be
			// freely changed. An iExtendedValue of 1 adds the per-meter custom summary on PB
			// invoices.
			string sSQL="";
			string sBillToID="", sShipToCustomerID="", sSQL2="", custFullName="", sCustomerID="", sSalesman="", sDeptReference="", sSalesOrderNumber="";
			long lSECID=0, lBilledReading=0, lngLineNumber=0;
			double dExchangeRate=0, dPrice=0;
			string sDescription = "Sales Invoice";
			int podBill_BillingTermsID=0, iReportID=0, iSECID=0;
			// Current customer ID stamped on every line item. It keeps this starting value unless
			// the customer-grouped PB report meets a 'Customer ID:' description line, which
			// replaces it for all following lines.
			string zeroStr="0000000";
			// Display options read from tblOptions for SB invoices only; for other types they stay
			// false, so no labor, travel or parts text is hidden.
			bool ysnHideLaborTf = false, ysnHideLaborTfZero=false, ysnHidePartsText=false;
			// ysnIgnorePBs comes from the PB contract and turns off the serial-number price
			// lookup. ysnShipToSE is reset on every line. ysnPeriodChargeCleanup, once set by any
			// line, deletes all ' Period Charge' lines after the loop. ysnProjectInvoice gates the
			// sales-order description lookup.
			bool ysnIgnorePBs = false, ysnShipToSE = false, ysnPeriodChargeCleanup = false, ysnProjectInvoice = false;
			string strSymbol="";
			string sMeterBillingPeriod="";
			string sPeriodBillingPeriod="";
			double dPartsTaxableTotal=0;
			double dLaborTaxableTotal=0;
			double dTravelTaxableTotal=0;
			double dNonTaxableTotal=0;
			double dBaseChargeTotal=0;
			double dMeterChargeTotal=0;
			double dTMSum=0;
			string sLaborText="";
			string lineTaxRate="";
			bool blankPage = false;
			bool part2 = false;

			// Reports without an XML dataset get no data file; doDB only registers e-mail
			// recipients, and only outside batch mode.
			if(ysnXMLDataset==false)
			{
				doDB(sInvoiceNumber, ysnIsBatch);
			}
			else
			{
				// Everything below shares dbConn and its two commands. An exception jumps to the
				// catch, which logs the last text assigned to sSQL (not always the statement that
				// failed) and skips the XML write.
				try
				{
					var dbConn = new OleDbConnection(db.ConnectionString);
					dbConn.Open();
					OleDbCommand dbComm = new OleDbCommand();
					dbComm.Connection = dbConn;
					OleDbCommand dbComm2 = new OleDbCommand();
					dbComm2.Connection = dbConn;
					DataSetInvoice ds = new DataSetInvoice();

                    // Read once here; the PB details merge compares it to decide where a merged
                    // meter charge comes from.
                    string iIdentifier = db.getDataField2("SELECT lngIdentifier FROM tblMillennium");
					// sCustomerID holds the uppercased FunctionName of the report being printed,
					// not a customer. Every report-specific branch below tests it with Equals or
					// Contains.
					sCustomerID = db.getDataField(dbComm, string.Format("SELECT FunctionName FROM tblReport WHERE tblReport.sReportPath='{0}'", sqlText(Program.sReportName))).ToUpper();

					// Add blank CustomerID for PB
					if (sCustomerID.Equals("INVPB_YOUNG") && sInvoiceType == "PB")
					{
                        // Seeds tblCustomerMain with the starting zeroStr value, so the table has
                        // a row for the ID that lines carry until the first 'Customer ID:' line.
                        DataSetInvoice.tblCustomerMainRow drMain = ds.tblCustomerMain.NewtblCustomerMainRow();
						drMain[0] = zeroStr;
						ds.tblCustomerMain.AddtblCustomerMainRow(drMain);
					}

					//Get the data for the last series of fields on a SB.
					if (sCustomerID.Contains("_WELBENIA_SB") && sInvoiceType=="SB")
					{
						// Appended to the line-item WHERE clause so lines flagged bHideLine are
						// left out; the PB filter below can replace sSQL2, but only for PB
						// invoices, so it never meets this SB value.
						sSQL2 = " AND bHideLine = 0";
						// part2 is true when the invoice's Charges user-table row has any of
						// Field1–Field4 filled; it later sets sExtra to HIDE and zeroes every line
						// price.
						part2 = UserScreens_WELBENIA_SB(sInvoiceNumber, dbConn, ds);
					}

                    //============
                    //QUERY SECTION
                    //============
                    db.getInvoice_FieldList();
                    //Include Service Equipment details.
                    if (db.iDatabaseType == (int)DBConnectionType.Access)
				    {
					    // sSalesman briefly holds the ModelNo SQL fragment and is overwritten with
					    // the real salesman once the header row is read. Access needs IIf and &
					    // for concatenation, other back ends CASE and +.
					    sSalesman = string.Format(", IIf(IsNull([tblMCMN].[strModelClass]),'',[tblMCMN].[strModelClass] & '/' & [tblMCMN].[strModelNumber]) AS ModelNo ");//Access
				    }
				    else
				    {
					    sSalesman = string.Format(", CASE WHEN ([tblMCMN].[strModelClass] = null) Then '' else ([tblMCMN].[strModelClass] + '/' + [tblMCMN].[strModelNumber]) end AS ModelNo ");//SQL
				    }

                    // The 11 requester columns must stay last: the header copy takes the first
                    // FieldCount-11 columns by position, which covers the invoice field list plus
                    // the five equipment columns (serial number, unit ID, description, location,
                    // ModelNo).
                    sSQL = string.Format("SELECT {0}, tblServiceEquipment.strSerialNumber, tblServiceEquipment.strUnitID, tblServiceEquipment.strDescription, tblServiceEquipment.strLocation " + sSalesman + ", tblRequester.FirstName, tblRequester.MiddleInitial, tblRequester.LastName, tblRequester.Comments, tblRequester.Phone, tblRequester.intExtension, tblRequester.RequesterFax, tblRequester.RequesterOtherPhone, tblRequester.strRequesterPager, tblRequester.strRequesterEmail, tblRequester.strRequesterTitle  ", db.tblInvoice_FieldList);
					// The chain of right joins keeps the invoice row even without currency,
					// requester, equipment or model records; those columns then come back null.
					sSQL+="FROM tblMCMN RIGHT JOIN (tblServiceEquipment RIGHT JOIN (tblRequester RIGHT JOIN (tblCurrency RIGHT JOIN tblInvoice ON tblCurrency.lngCurrencyID = tblInvoice.lngCurrencyID) ON tblRequester.RequesterID = tblInvoice.lngRequesterID) ON tblServiceEquipment.lngSEID = tblInvoice.lngSEID) ON tblMCMN.lngMCMNID = tblServiceEquipment.lngMCMNID ";
					sSQL+=string.Format("WHERE (((tblInvoice.strInvoiceNumber)='{0}'))", sqlText(sInvoiceNumber));
					OleDbDataReader dr=db.getDataReader(dbComm,sSQL);
					// Filtered on the invoice number, so normally one row. The exchange rate,
					// symbol, bill-to, SE and SEC IDs captured here are reused by all later
					// sections.
					while(dr.Read())
					{
						sDeptReference=dr["sDeptReference"].ToString();
						dExchangeRate=Convert.ToDouble(dr["dblExchangeRate"]);
						sSalesman=dr["strSalesman"].ToString();
						strSymbol=dr["sSymbol"].ToString();
						sBillToID=dr["strBillTo"].ToString();
						// Any non-zero intProjectInvoiceType counts as a project invoice.
						ysnProjectInvoice = Convert.ToInt32(dr["intProjectInvoiceType"]) == 0 ? false : true;
						
						if(!string.IsNullOrEmpty(dr["lngSEID"].ToString()))
						{
							lSECID=Convert.ToInt32(dr["lngSEID"]);
						}

						if(!string.IsNullOrEmpty(dr["lngSECID"].ToString()))
						{
							iSECID=Convert.ToInt32(dr["lngSECID"]);
						}

						// tblInvoice is filled by position, so its typed columns must follow the
						// SELECT column order; named fields such as due date, contract, sequence
						// and amount paid are set after the copy.
						DataSetInvoice.tblInvoiceRow tblRow;
						tblRow=ds.tblInvoice.NewtblInvoiceRow();

						//BASICS
						for (int i = 0; i < dr.FieldCount-11; i++)
						{
							tblRow[i]=dr.GetValue(i);
						}
						
						// Appends printable payment lines to the comments. getPaymentInformation
						// also adds each payment to tblPayments whether or not the text is
						// printed.
						tblRow["memComments"]=tblRow["memComments"].ToString() + "\r\n" + getPaymentInformation(sInvoiceNumber, ds);
						
						// Contract details are loaded only for PB invoices linked to an equipment
						// contract.
						if(!string.IsNullOrEmpty(dr["lngSECID"].ToString()) && sInvoiceType=="PB")
						{
							sSQL=string.Format("SELECT tblContract.ysnIgnorePBs, tblServiceEquipmentContract.memServiceContractText, tblContract.strDescription, tblContract.strContractID FROM tblContract INNER JOIN tblServiceEquipmentContract ON tblContract.strContractID = tblServiceEquipmentContract.strContractID WHERE (((tblServiceEquipmentContract.lngSECID)={0}))", dr["lngSECID"]);
							// A second command is used because dr on dbComm is still open here.
							OleDbDataReader dr2=db.getDataReader(dbComm2,sSQL);
							dr2.Read();
							tblRow["ContractTemplate"]=dr2["strDescription"].ToString();
							tblRow["ContractTemplateID"]=dr2["strContractID"].ToString();
							ysnIgnorePBs = Convert.ToBoolean(dr2["ysnIgnorePBs"]);
							tblRow["sContractText"]=dr2["memServiceContractText"].ToString();
							// Position of this invoice among the contract's dated billings, e.g.
							// '3 of 12'.
							tblRow["sBillingSequence"]=getInvoiceSequence(sInvoiceNumber, Convert.ToInt32(dr["lngSECID"]));
							dr2.Close();
						}

						// Days from the payment terms, with apostrophes in the term name doubled
						// for the SQL literal. The due date is the invoice date plus those days,
						// e.g. 30 days after dtmDate for a 30-day term.
						podBill_BillingTermsID=Convert.ToInt32(db.getDataField2(string.Format("SELECT sngNumDays FROM tblPaymentTerms WHERE PaymentTerm ='{0}'", dr["strPaymentTerms"].ToString().Replace("'", "''"))));
						tblRow["dtmDueDate"]=Convert.ToDateTime(dr["dtmDate"]).AddDays(podBill_BillingTermsID);
						
						if(!string.IsNullOrEmpty(dr["lngTransactionTypeID"].ToString()))
						{
							// Two lookups on the same transaction type: its sType and its
							// description.
							tblRow["sGroupType"] = db.getDataField2(string.Format("SELECT tblTransactionTypes.sType FROM tblTransactionTypes WHERE (((tblTransactionTypes.lngTransactionTypeID)={0}))", dr["lngTransactionTypeID"]));
							tblRow["sGroupTypeDesc"] = db.getDataField2(string.Format("SELECT tblTransactionTypes.strDescription FROM tblTransactionTypes WHERE (((tblTransactionTypes.lngTransactionTypeID)={0}))", dr["lngTransactionTypeID"]));
						}
						
						// Sum of recorded payments; COALESCE gives 0 when there are none.
						tblRow["dblAmountPaid"] = db.getDataField2(string.Format("SELECT (select COALESCE(SUM(dblAmount), 0)) AS dblAmountPaid FROM tblInvoicePayments WHERE strInvoiceNumber = '{0}'", sqlText(sInvoiceNumber)));						
						if(!string.IsNullOrEmpty(dr["strSalesOrderNumber"].ToString()))
						{
							// Kept for the project-invoice description lookup on line items; the
							// linked service request number is printed too.
							sSalesOrderNumber=dr["strSalesOrderNumber"].ToString();
							tblRow["RequestNumber"] = db.getDataField2(string.Format("SELECT strServiceRequestID FROM tblServiceRequest WHERE strSalesOrderNumber = '{0}'", dr["strSalesOrderNumber"].ToString()));						
						}

						if(sCustomerID.Contains("_WELBENIA_SB") && sInvoiceType=="SB")
						{
							// Tells this SB variant's report whether the extra-charges part is
							// hidden (part2 true) or shown.
							tblRow["sExtra"] = part2 ? "HIDE" : "SHOW";
						}

						ds.tblInvoice.AddtblInvoiceRow(tblRow);

						// A requester row is added only when the joined requester has a first
						// name. Columns are set by position, so tblRequester must keep these
						// eleven fields in this order.
						if(!string.IsNullOrEmpty(dr["FirstName"].ToString()))		//Adding the requester info from the service request
							{
								DataSetInvoice.tblRequesterRow dr4;
								dr4 = ds.tblRequester.NewtblRequesterRow();

								dr4[0]=dr["FirstName"].ToString();
								dr4[1]=dr["MiddleInitial"].ToString();
								dr4[2]=dr["LastName"].ToString();
								dr4[3]=dr["Comments"].ToString();
								dr4[4]=dr["Phone"].ToString();
								dr4[5]=dr["IntExtension"].ToString();
								dr4[6]=dr["RequesterFax"].ToString();
								dr4[7]=dr["RequesterOtherPhone"].ToString();
								dr4[8]=dr["strRequesterPager"].ToString();
								dr4[9]=dr["strRequesterEmail"].ToString();
								dr4[10]=dr["strRequesterTitle"].ToString();

								ds.tblRequester.AddtblRequesterRow(dr4);
							}
					}
					dr.Close();
				
					//ADVICE NOTE

					if(sInvoiceType=="PB")
					{
						// PB only: when the option's text is 'True', per-copy price lines
						// (descriptions containing ' @ ') are filtered out of the line-item query.
						if(db.getDataField(dbComm, "SELECT ysnHideCostPerCopy FROM tblOptions")== "True")
						{
							sSQL2=" AND ((tblInvoiceLineItem.strDescription) Not Like '% @ %')";
						}
					}
					else if(sInvoiceType=="SB")
					{
						// SB only: the three hide options come from the first tblOptions row.
						dr=db.getDataReader(dbComm, "SELECT ysnHideLaborTravel, ysnHideLaborTravelZero, ysnHidePartsText FROM tblOptions");
						dr.Read();
						ysnHideLaborTf = Convert.ToBoolean(dr["ysnHideLaborTravel"]);
						ysnHideLaborTfZero = Convert.ToBoolean(dr["ysnHideLaborTravelZero"]);
						ysnHidePartsText = Convert.ToBoolean(dr["ysnHidePartsText"]);
						dr.Close();
					}

					// Recomputed for every line; they drive the hide rules, the rounded labor and
					// travel text and the LineType column.
					bool laborRow=false, travelRow=false;

					// Columns are copied into tblInvoiceLineItem by position, so this list must
					// match the typed table's order; strUnitID and sExtraDescription are empty
					// placeholders filled per line. The LEFT JOIN returns one row per detail
					// record, so a line with several detail rows appears several times.
					sSQL="SELECT tblInvoiceLineItem.lngLineNumber, tblInvoiceLineItem.strInvoiceNumber, tblInvoiceLineItem.strItemNumber, tblInvoiceLineItemDetail.dblQuantity, tblInvoiceLineItem.dblTotalQuantityOrdered as dblQuantityOrdered, tblInvoiceLineItem.strUnit, tblInvoiceLineItemDetail.strSerialNumber, tblInvoiceLineItem.dblQS, tblInvoiceLineItem.strDescription, tblInvoiceLineItem.dblDiscount, tblInvoiceLineItemDetail.dblPrice, tblInvoiceLineItemDetail.dblPriceConverted, tblInvoiceLineItem.dblTax, tblInvoiceLineItem.ysnContract, tblInvoiceLineItem.lngLastBilledReading, tblInvoiceLineItem.dtmLastBilledReadingDate, tblInvoiceLineItem.lngCurrentReading, tblInvoiceLineItem.dtmCurrentReadingDate, tblInvoiceLineItem.lngUnusedClicks, tblInvoiceLineItem.lngClicksToBill, tblInvoiceLineItemDetail.strWarehouseID, tblInvoiceLineItem.ysnShowAmount, tblInvoiceLineItem.ysnSerialized, tblInvoiceLineItem.lngSEID,  '' as strUnitID, '' as sExtraDescription, tblInvoiceLineItem.iLineType ";
					sSQL+="FROM tblInvoiceLineItem LEFT JOIN tblInvoiceLineItemDetail ON tblInvoiceLineItem.lngLineNumber = tblInvoiceLineItemDetail.lngLineNumber ";
					// sSQL2 adds the optional filter chosen earlier. ORDER BY keeps line-number
					// order, which the customer grouping relies on because each 'Customer ID:'
					// line changes the ID for the lines after it.
					sSQL+=string.Format("WHERE ((tblInvoiceLineItem.strInvoiceNumber='{0}') {1}) ORDER BY tblInvoiceLineItem.lngLineNumber", sqlText(sInvoiceNumber), sSQL2);
					dr=db.getDataReader(dbComm,sSQL);
					while(dr.Read())
					{
						// Per-line state. blankPage and ysnShipToSE stop the generic copy for the
						// rest of the row once a special branch has set its own values.
						lBilledReading = 0;
						dPrice = 0;
						blankPage = false;
						ysnShipToSE = false;
						// Not reset per line: once any serialized line is read, the title written
						// to the miscellaneous row stays 'Rental Equipment Delivery' for the whole
						// invoice.
						if(Convert.ToBoolean(dr["ysnSerialized"]))
						{
							sDescription = "Rental Equipment Delivery";
						}
						// A line is labor if its text contains either labor caption or iLineType
						// is 1; travel works the same with iLineType 2.
						laborRow = dr["strDescription"].ToString().Contains("Total Labor :") || dr["strDescription"].ToString().Contains("Total Labor Used on this call :") || dr["iLineType"].ToString().Equals("1") ? true : false;
						travelRow = dr["strDescription"].ToString().Contains("Total Travel :") || dr["strDescription"].ToString().Contains("Total Travel Used on this call :") || dr["iLineType"].ToString().Equals("2") ? true : false;
                        // Hide rules, first match wins. With ysnHideLaborTravel every labor and
                        // travel line is dropped. With only ysnHideLaborTravelZero, just those at
                        // a converted price of 0 are dropped, e.g. a labor line at 0 is dropped
                        // and one at 45.00 kept. Dropped lines get no row at all.
                        if (ysnHideLaborTf && travelRow) { }
						else if(ysnHideLaborTf && laborRow) { }
						else if(ysnHideLaborTfZero && travelRow && Convert.ToDouble(dr["dblPriceConverted"]) == 0) { }
						else if(ysnHideLaborTfZero && laborRow && Convert.ToDouble(dr["dblPriceConverted"]) == 0) { }
						else
						{
							DataSetInvoice.tblInvoiceLineItemRow tblRow;
							tblRow=ds.tblInvoiceLineItem.NewtblInvoiceLineItemRow();
							// The text after the caption becomes the header's meter billing
							// period, e.g. '    Meter Billing For Q1' gives 'Q1'; a later matching
							// line replaces an earlier one.
							if(sInvoiceType=="PB" && dr["strDescription"].ToString().Contains("    Meter Billing For"))
							{
								sMeterBillingPeriod=dr["strDescription"].ToString().Replace("    Meter Billing For ", "");
							}
							else if(sInvoiceType=="PB" && dr["strDescription"].ToString().Contains(" Billing For") && !dr["strDescription"].ToString().Contains("    Meter Billing For"))
							{
								// Other ' Billing For' lines take the period from the contract
								// billing record: Access builds 'start To end' in SQL, other back
								// ends fetch both dates and format them as short dates.
								if (db.iDatabaseType == (int)DBConnectionType.Access)
								{
									sPeriodBillingPeriod = db.getDataField2(string.Format("SELECT [dtmBillingStart] & ' To ' & [dtmBillingEnd] AS sPeriodInterval FROM tblServiceEquipmentContractBilling WHERE (((tblServiceEquipmentContractBilling.strInvoiceNumber)='{0}'))", sqlText(sInvoiceNumber)));//Access				
								}
								else
								{
									string dtmBillingStart=db.getDataField2(string.Format("SELECT dtmBillingStart FROM tblServiceEquipmentContractBilling WHERE (((tblServiceEquipmentContractBilling.strInvoiceNumber)='{0}'))", sqlText(sInvoiceNumber)));
									string dtmBillingEnd=db.getDataField2(string.Format("SELECT dtmBillingEnd FROM tblServiceEquipmentContractBilling WHERE (((tblServiceEquipmentContractBilling.strInvoiceNumber)='{0}'))", sqlText(sInvoiceNumber)));
									sPeriodBillingPeriod=string.Format("{0} To {1}", Convert.ToDateTime(dtmBillingStart).ToShortDateString(), Convert.ToDateTime(dtmBillingEnd).ToShortDateString());
								}
							}

							// Each column passes through this chain and only the first matching
							// branch writes it; the generic copy at the end is the default.
							for (int i = 0; i < dr.FieldCount; i++)
							{
								// Project invoices on this report get the matching sales-order
								// line description appended after a space; an empty result leaves
								// only a trailing space.
								if(ysnProjectInvoice && sCustomerID=="FORMATDESC_DORVOTO" && dr.GetName(i)=="strDescription")
								{		
									tblRow[i]=dr["strDescription"].ToString() + " " + FormatDesc_Dorvoto(dr["strItemNumber"].ToString(), dbConn, sInvoiceNumber, sSalesOrderNumber);
								}
								else if(sCustomerID=="FORMATDESC_VELVIFEN" && dr.GetName(i)=="strDescription" && (dr["strItemNumber"].ToString().ToUpper()=="COLOR COPIES" || dr["strItemNumber"].ToString().ToUpper() == "B/W COPIES"))
								{
									// Copy-count items get billing text from the user tables as
									// description, and quantity and price are replaced by the
									// meter difference and rate found there. Columns before
									// strDescription were already copied; blankPage keeps the
									// generic branch from overwriting the later ones.
									tblRow[i]=FormatDesc_VelviFen(dr["strItemNumber"].ToString(), dbConn, sInvoiceNumber, ref lBilledReading, ref dPrice)+"\n\r"+dr["strDescription"].ToString()+"\n\r\n\r";
									tblRow["dblQuantity"] = lBilledReading;
									tblRow["dblQuantityOrdered"] = lBilledReading;
									tblRow["dblPrice"] = dPrice;
									tblRow["dblPriceConverted"] = dPrice;
									blankPage = true;
								}
								else if(sCustomerID=="FORMATDESC_SHIPTOSE" && dr.GetName(i)=="strDescription" && dr["strDescription"].ToString().Contains("Serial #") && !ysnIgnorePBs)
								{		
									// 'Serial #' lines become one priced unit: the price is that
									// equipment's period charge on this invoice, and ysnShowAmount
									// is forced on.
									tblRow[i]=dr["strDescription"].ToString();
									string dblPrice2 = "";
									dPrice = 0;
									dblPrice2 = db.getDataField2(string.Format("SELECT dblPeriodCharge FROM tblInvoicePeriodBillingDetails WHERE ysnPeriodCharge <> 0 AND lngSEID = {0} AND strInvoiceNumber = '{1}'", dr["lngSEID"], sqlText(sInvoiceNumber)));
									// An empty lookup leaves the price at 0.
									if (!string.IsNullOrEmpty(dblPrice2))
									{
										dPrice = Convert.ToDouble(dblPrice2);
									}
									tblRow["dblPrice"] = dPrice;
									tblRow["dblPriceConverted"] = dPrice;
									tblRow["ysnShowAmount"] = true;
									tblRow["dblQuantity"] =1;
									tblRow["dblQuantityOrdered"] = 1;
									// Keeps the generic branch from overwriting ysnShowAmount and
									// the prices set here for the rest of the row.
									ysnShipToSE = true;
									// Invoice-wide: after the loop, every line mentioning ' Period
									// Charge' is deleted, because the charge is now carried on
									// these serial-number lines.
									ysnPeriodChargeCleanup = true;
								}
								else if(sCustomerID=="FORMATDESC_VALDETIX" && sInvoiceType=="I" && dr.GetName(i)=="sExtraDescription" && Convert.ToBoolean(dr["ysnSerialized"])) 
								{		
									tblRow[i]=FormatDesc_Valdetix(dr["strItemNumber"].ToString(), dr["strSerialNumber"].ToString(), sInvoiceNumber, dbConn);
								}
								else if(ysnHidePartsText && dr.GetName(i)=="strDescription" && dr["strDescription"].ToString().Contains("Parts Used at this Service Call"))
								{		
								    // Removes the caption and its line break, keeping the list of
								    // parts.
								    tblRow[i]=dr["strDescription"].ToString().Replace("Parts Used at this Service Call\r\n", "");
								}
								else if(dr.GetName(i)=="strUnitID" && Convert.ToBoolean(dr["ysnSerialized"]))
								{
									// The strUnitID placeholder is filled from serialized
									// inventory by item and serial number.
									tblRow[i]=db.getDataField2(string.Format("SELECT tblInventorySerialized.strUnitID FROM tblInventorySerialized WHERE (((tblInventorySerialized.ItemNumber)='{0}') AND ((tblInventorySerialized.SerialNumber)='{1}'))", dr["strItemNumber"].ToString(), dr["strSerialNumber"].ToString()));
								}
								else if(sCustomerID.Contains("_ROUNDNEARESTHALF") && sInvoiceType=="SB" && dr.GetName(i)=="strDescription")
								{			
									// Labor and travel text is rebuilt from the ordered quantity,
									// rounded to two decimals away from zero and then passed to
									// db.RoundNearestHalf. ' OT ' in the original text adds 'OT ',
									// giving 'Total OT Labor : <value> hrs'.
									if(laborRow)
									{
										sLaborText=dr.GetValue(i).ToString().Contains(" OT ") ? "OT " : "";
										tblRow[i]=string.Format("Total {1}Labor : {0} hrs", db.RoundNearestHalf(Math.Round(Convert.ToDouble(dr["dblQuantityOrdered"]), 2, MidpointRounding.AwayFromZero)), sLaborText);
									}
									else if(travelRow)
									{
										sLaborText=dr.GetValue(i).ToString().Contains(" OT ") ? "OT " : "";
										tblRow[i]=string.Format("Total {1}Travel : {0} hrs", db.RoundNearestHalf(Math.Round(Convert.ToDouble(dr["dblQuantityOrdered"]), 2, MidpointRounding.AwayFromZero)), sLaborText);
									}
									else if(ysnHidePartsText && dr["strDescription"].ToString().Contains("Parts Used at this Service Call"))
									{		
										tblRow[i]=dr["strDescription"].ToString().Replace("Parts Used at this Service Call\r\n", "");
									}
									else
									{
										tblRow[i]=dr["strDescription"].ToString();
									}
								}
								else if(sCustomerID.Equals("INVPB_YOUNG") && sInvoiceType=="PB" && dr.GetName(i)=="strDescription")
								{
                                    // The description is copied unchanged; lines starting with '
                                    // Customer ID: ' also switch the current customer for all
                                    // following lines.
                                    tblRow[i]=dr.GetValue(i);
                                    if (dr.GetValue(i).ToString().StartsWith("    Customer ID: "))
									{
										// Cuts at '    Company Name: ' and drops the 17-character
										// prefix: '    Customer ID: C100    Company Name: X' gives
										// 'C100'. Without the company caption IndexOf returns -1,
										// Remove throws, and the whole invoice ends in the outer
										// catch.
										zeroStr = dr.GetValue(i).ToString().Remove(dr.GetValue(i).ToString().IndexOf("    Company Name: ")).Substring(17);
										// Adds each distinct customer ID to tblCustomerMain once,
										// however many lines mention it.
										DataRow[] drs = ds.tblCustomerMain.Select(string.Format("CustomerID= '{0}'", zeroStr));
										if (drs.Length == 0)
										{
                                            DataSetInvoice.tblCustomerMainRow dr3 = ds.tblCustomerMain.NewtblCustomerMainRow();
											dr3[0] = zeroStr;
											ds.tblCustomerMain.AddtblCustomerMainRow(dr3);
                                        }
									}
								}
								else if (dr.GetName(i) == "iLineType") { }
								else
								{
									if(dr["strDescription"].ToString().Contains(" Period Charge"))
									{
										lngLineNumber = long.Parse(dr["lngLineNumber"].ToString());
									}
									// Default copy, skipped for the rest of the row after a
									// special branch has set its own values.
									if(!blankPage && !ysnShipToSE)
									{
										tblRow[i]=dr.GetValue(i);
									}
								}
							}
							// Set after the column loop, so each line carries the customer current
							// at that point in line order.
							tblRow["CustomerID"]=zeroStr;
							tblRow["strCurrencySymbol"] = strSymbol;
							tblRow["BillToID"]=sBillToID;
							// Labor takes precedence, so a line matching both captions is 'Labor'.
							tblRow["LineType"] = laborRow ? "Labor" : travelRow ? "Travel" : "Other";
							// Sum of the line's tax rates, e.g. 5 and 7 give 12; an empty result
							// leaves LineTaxRate unset.
							lineTaxRate = db.getDataField2(string.Format("SELECT SUM(dblTaxRate) AS Expr1 FROM tblInvoiceLineItemTaxDetail WHERE(lngLineNumber = {0})", long.Parse(dr["lngLineNumber"].ToString())));
							if (!string.IsNullOrEmpty(lineTaxRate))
							{
								tblRow["LineTaxRate"] = lineTaxRate;
							}
							// For the SB variant whose extra charges are filled, prices are
							// blanked after the copy.
							if (part2)
							{
								tblRow["dblPrice"] = 0;
								tblRow["dblPriceConverted"] = 0;
							}
							ds.tblInvoiceLineItem.AddtblInvoiceLineItemRow(tblRow);
						}
					}
					dr.Close();

					//ADDING CUSTOMER MAIN TABLE
					if(sCustomerID.Equals("INVPB_YOUNG"))
					{
						// Builds subtotals and a customer record for each group collected in
						// tblCustomerMain.
						int i2=0;
						DataRow[] drs=ds.tblCustomerMain.Select("");
						foreach(DataRow dr5 in drs)
						{
							string editedVal="";
							// i2 advances with the foreach, so drs[i2] is the same row as dr5.
							editedVal=drs[i2].Field<string>("CustomerID");
							// The group seeded with the starting zeroStr value gets no totals or
							// customer record.
							if (!editedVal.Equals("0000000"))
                            {
								// Totals are set only when the customer has at least one line with
								// a shown amount, but the sums include all of that customer's
								// lines with non-null values.
								DataRow[] drs2=ds.tblInvoiceLineItem.Select(string.Format("CustomerID='{0}' AND ysnShowAmount<>0", editedVal));
								if(drs2.Length!=0)
								{
									dr5.SetField("dblSubtotal", Convert.ToDouble(ds.tblInvoiceLineItem.Compute("SUM(dblPrice)", string.Format("CustomerID='{0}' AND (dblPrice is not null)", editedVal))));
									dr5.SetField("dblTotalTax", Convert.ToDouble(ds.tblInvoiceLineItem.Compute("SUM(dblTax)", string.Format("CustomerID='{0}' AND (dblTax is not null)", editedVal))));
									dr5.SetField("dblTotalDiscount", Convert.ToDouble(ds.tblInvoiceLineItem.Compute("SUM(dblDiscount)", string.Format("CustomerID='{0}' AND (dblDiscount is not null)", editedVal))));
								}
								// Copied by position into tblCustomer; the ship-to section later
								// adds the bill-to customer with the same leading columns.
								sSQL="SELECT tblCustomers.CustomerID, tblCustomers.CompanyName, tblCustomers.TypeofCustomer, tblCustomers.Address1, tblCustomers.Address2, tblCustomers.City, tblCustomers.ZipCode, tblCustomers.Country, tblCustomers.strRegionID, tblCustomers.EMail, tblTaxGroups.GroupCode, tblCustomers.DiscountPercent, tblCustomers.Active, tblCustomers.Comments, tblCustomers.ysnCreditHold, tblCustomers.strHeldBy, tblCustomers.dtmHeldDate, tblPaymentTerms.PaymentTerm, tblCustomers.Phone, tblCustomers.Fax, tblCustomers.OtherPhone, tblCustomers.CreditLimit, tblCustomers.strAttention, tblCustomers.State, tblCustomers.strSalesperson, tblPaymentTypes.strMethod, tblCustomers.dtmStartDate, tblCustomers.strWebsite ";
								sSQL+="FROM tblPaymentTerms RIGHT JOIN (tblTaxGroups RIGHT JOIN (tblCustomers LEFT JOIN tblPaymentTypes ON tblCustomers.lngPaymentTypeID = tblPaymentTypes.lngPaymentTypeID) ON tblTaxGroups.GroupID = tblCustomers.TaxGroupID) ON tblPaymentTerms.PaymentTerm = tblCustomers.strDefaultPaymentTerm ";
								sSQL+=string.Format("WHERE (((tblCustomers.CustomerID)='{0}'))", editedVal);
								dr=db.getDataReader(dbComm,sSQL);
								while(dr.Read())
								{
									DataSetInvoice.tblCustomerRow tblRow;
									tblRow=ds.tblCustomer.NewtblCustomerRow();
									for (int i = 0; i < dr.FieldCount; i++)
									{
										tblRow[i]=dr.GetValue(i);
									}
									ds.tblCustomer.AddtblCustomerRow(tblRow);
								}
								dr.Close();
							}
							i2++;
						}

						// Tax per tax code over all line items of the invoice, added as rows for
						// the whole invoice.
						sSQL="SELECT tblTaxList.TaxCode, Sum(tblInvoiceLineItemTaxDetail.dblTax) AS TaxSum FROM tblTaxList INNER JOIN (tblInvoiceLineItem INNER JOIN tblInvoiceLineItemTaxDetail ON tblInvoiceLineItem.lngLineNumber = tblInvoiceLineItemTaxDetail.lngLineNumber) ON tblTaxList.TaxID = tblInvoiceLineItemTaxDetail.lngTaxID ";
						sSQL+=string.Format("WHERE (((tblInvoiceLineItem.strInvoiceNumber)='{0}')) GROUP BY tblTaxList.TaxCode", sqlText(sInvoiceNumber));
						dr=db.getDataReader(dbComm,sSQL);
						while(dr.Read())
						{
							DataSetInvoice.tblReportTaxRow tblRow;
							tblRow=ds.tblReportTax.NewtblReportTaxRow();
							for (int i = 0; i < dr.FieldCount; i++)
							{
								tblRow[i]=dr.GetValue(i);
							}
							tblRow["CustomerID"]="0000000";
							tblRow["dblExchangeRate"]=dExchangeRate;
							tblRow["strCurrencySymbol"]=strSymbol;
							ds.tblReportTax.AddtblReportTaxRow(tblRow);
						}
						dr.Close();
					}

					// CLEAN UP
					if(ysnPeriodChargeCleanup)
					{
						// Delete on rows added during this run removes them from the table
						// outright, so they do not reach the XML.
						DataRow[] drs4=ds.tblInvoiceLineItem.Select("strDescription Like '% Period Charge%'");
							foreach (DataRow dr6 in drs4)dr6.Delete();
					}

					// DISCOUNTS
					sSQL="SELECT tblInvoiceLineItemDiscount.strDescription, tblInvoiceLineItemDiscount.dblRate, tblInvoiceLineItemDiscount.dblAmount ";
					sSQL+=string.Format("FROM tblInvoiceLineItem INNER JOIN tblInvoiceLineItemDiscount ON tblInvoiceLineItem.lngLineNumber = tblInvoiceLineItemDiscount.lngLineNumber WHERE (((tblInvoiceLineItem.strInvoiceNumber)='{0}'))", sqlText(sInvoiceNumber));
					dr=db.getDataReader(dbComm,sSQL);
					while(dr.Read())
					{
						DataSetInvoice.tblDiscountRow tblRow;
						tblRow=ds.tblDiscount.NewtblDiscountRow();
						for (int i = 0; i < dr.FieldCount; i++)
						{
							tblRow[i]=dr.GetValue(i);
						}
						// Each line-item discount record becomes a row with the header's exchange
						// rate and symbol.
						tblRow["dblExchangeRate"]=dExchangeRate;
						tblRow["strCurrencySymbol"] = strSymbol;
						if(sCustomerID.Equals("INVPB_YOUNG") && sInvoiceType=="PB")
						{
							// In the customer-grouped PB report, discounts carry the customer
							// current after the line loop, i.e. the last 'Customer ID:' met.
							tblRow["CustomerID"]=zeroStr;
						}
						ds.tblDiscount.AddtblDiscountRow(tblRow);
					}
					dr.Close();

					//OTHER CHARGES
					sSQL=string.Format("SELECT tblInvoiceOC.dblAmount, tblInvoiceOC.strDescription, tblInvoiceOC.dblPriceConverted, tblInvoiceOC.lngOCID FROM tblInvoiceOC WHERE (((tblInvoiceOC.strInvoiceNumber)='{0}'))", sqlText(sInvoiceNumber));
					dr=db.getDataReader(dbComm,sSQL);
					while(dr.Read())
					{
						DataSetInvoice.tblOtherChargesRow tblRow;
						tblRow=ds.tblOtherCharges.NewtblOtherChargesRow();
						for (int i = 0; i < dr.FieldCount; i++)
						{
							tblRow[i]=dr.GetValue(i);
						}
						tblRow["strCurrencySymbol"]=strSymbol;
						// Same tax-rate sum as for line items, keyed by lngOCID, which must parse
						// as a long.
						lineTaxRate = db.getDataField2(string.Format("SELECT SUM(dblTaxRate) AS Expr1 FROM tblInvoiceOCTaxDetail WHERE(lngOCID = {0})", long.Parse(dr["lngOCID"].ToString())));
						if (!string.IsNullOrEmpty(lineTaxRate))
						{
							tblRow["LineTaxRate"] = lineTaxRate;
						}
						tblRow["CustomerID"]="0000000";
						ds.tblOtherCharges.AddtblOtherChargesRow(tblRow);
					}
					dr.Close();

					//OTHER CHARGES TAX SUMMARY
					if(sCustomerID.Equals("INVPB_YOUNG"))
					{
						// The grouped report also gets other-charge taxes per tax code, appended
						// to tblReportTax after the line-item tax rows.
						sSQL=string.Format("SELECT tblTaxList.TaxCode, Sum(tblInvoiceOCTaxDetail.dblTax) AS TaxSum FROM tblInvoiceOC INNER JOIN tblInvoiceOCTaxDetail ON tblInvoiceOC.lngOCID = tblInvoiceOCTaxDetail.lngOCID INNER JOIN tblTaxList ON tblInvoiceOCTaxDetail.lngTaxID = tblTaxList.TaxID WHERE (((tblInvoiceOC.strInvoiceNumber)='{0}')) GROUP BY tblTaxList.TaxCode", sqlText(sInvoiceNumber));
						dr=db.getDataReader(dbComm,sSQL);
						while(dr.Read())
						{
							DataSetInvoice.tblReportTaxRow tblRow;
							tblRow=ds.tblReportTax.NewtblReportTaxRow();
							for (int i = 0; i < dr.FieldCount; i++)
							{
								tblRow[i]=dr.GetValue(i);
							}
							tblRow["CustomerID"]="0000000";
							tblRow["dblExchangeRate"]=dExchangeRate;
							tblRow["strCurrencySymbol"]=strSymbol;
							ds.tblReportTax.AddtblReportTaxRow(tblRow);
						}
						dr.Close();
					}

					//SVC EXPENSES
					if(sInvoiceType=="SB")
					{
						// SB only: expenses with their type name, copied by position into
						// tblExpenses.
						sSQL="SELECT tblExpenseTypes.strName, tblInvoiceExpenses.strDescription, tblInvoiceExpenses.dblCost, tblInvoiceExpenses.dblPrice, tblInvoiceExpenses.dblTax, tblInvoiceExpenses.lngTaxCategoryID, tblInvoiceExpenses.ysnContract, tblInvoiceExpenses.lngExpenseTypeID, tblInvoiceExpenses.dblPriceConverted, tblInvoiceExpenses.lngExpID, tblInvoiceExpenses.dQuantity, tblInvoiceExpenses.dRetailPrice ";
						sSQL+="FROM tblInvoiceExpenses INNER JOIN tblExpenseTypes ON tblInvoiceExpenses.lngExpenseTypeID = tblExpenseTypes.lngExpenseTypeID ";
						sSQL+=string.Format("WHERE (((tblInvoiceExpenses.strInvoiceNumber)='{0}'))", sqlText(sInvoiceNumber));
						dr=db.getDataReader(dbComm,sSQL);
						while(dr.Read())
						{
							DataSetInvoice.tblExpensesRow tblRow;
							tblRow=ds.tblExpenses.NewtblExpensesRow();
							for (int i = 0; i < dr.FieldCount; i++)
							{
								tblRow[i]=dr.GetValue(i);
							}
							tblRow["strCurrencySymbol"]=strSymbol;
							// Tax-rate sum per expense, keyed by lngExpID.
							lineTaxRate = db.getDataField2(string.Format("SELECT SUM(dblTaxRate) AS Expr1 FROM tblInvoiceExpTaxDetail WHERE(lngExpID = {0})", long.Parse(dr["lngExpID"].ToString())));
							if (!string.IsNullOrEmpty(lineTaxRate))
							{
								tblRow["LineTaxRate"] = lineTaxRate;
							}
							ds.tblExpenses.AddtblExpensesRow(tblRow);
						}
						dr.Close();

                        //TASK INFO
                        sSQL = "SELECT tblServiceTask.lngServiceTaskID, tblServiceTask.strServiceTaskNumber AS TaskNumber, [tblServiceTaskType].[strDescription] + '--' + [tblServiceTask].[memDescription] AS TaskDescription, tblServiceTask.memWorkPerformed AS WorkPerformed, tblServiceTask.ysnPMPerformed AS PMDone, tblServiceTaskType.strDescription AS ServiceType, tblServiceEquipment.strSerialNumber AS SerialNo, tblServiceEquipment.strDescription AS SUDescription, tblServiceRequest.dtmServiceRequestStartDate AS RequestDate, tblServiceTask.dtmServiceTaskEndDate AS ServiceDate, CASE WHEN ([strModelClass] = null) Then '' else ([strModelClass] + '/' + [strModelNumber]) end AS ModelNo, tblServiceRequest.strSalesOrderNumber AS ReqSO, tblServiceTask.lngSECID, tblServiceTask.strLabourRateID, tblServiceTask.intLabourIncludedFlag, tblServiceEquipment.strUnitID,tblServiceEquipment.strLocation, tblServiceRequest.strServiceRequestID, tblRequester.FirstName, tblRequester.LastName ";//SQL
						sSQL+="FROM tblInvoice INNER JOIN ((tblMCMN RIGHT JOIN tblServiceEquipment ON tblMCMN.lngMCMNID = tblServiceEquipment.lngMCMNID) RIGHT JOIN (tblServiceTaskType INNER JOIN ((tblRequester RIGHT JOIN tblServiceRequest ON tblRequester.RequesterID = tblServiceRequest.lngRequesterID) INNER JOIN tblServiceTask ON tblServiceRequest.lngServiceRequestID = tblServiceTask.lngServiceRequestID) ON tblServiceTaskType.lngServiceTaskTypeID = tblServiceTask.lngServiceTaskTypeID) ON tblServiceEquipment.lngSEID = tblServiceTask.lngSEID) ON tblInvoice.strInvoiceNumber = tblServiceTask.strInvoiceNumber ";
						sSQL+=string.Format("WHERE (((tblInvoice.strInvoiceNumber)='{0}'))", sqlText(sInvoiceNumber));
						dr=db.getDataReader(dbComm,sSQL);
						while(dr.Read())
						{
							// Overwritten on every task, so both custom-field sections below use
							// the last task read.
							iReportID=Convert.ToInt32(dr["lngServiceTaskID"]);
							DataSetInvoice.tblTaskRow tblRow;
							tblRow=ds.tblTask.NewtblTaskRow();
							for (int i = 0; i < dr.FieldCount; i++)
							{
								// Rebuilt on every column pass; the last task's requester name is
								// used in both address blocks.
								custFullName = db.checkEmpty(dr["FirstName"].ToString()) + " " + db.checkEmpty(dr["LastName"].ToString());

								// FirstName and LastName end the SELECT, so skipping them leaves
								// the positional copy of the other columns aligned.
								if (dr.GetName(i) != "FirstName" && dr.GetName(i) != "LastName")
								{
									tblRow[i] = dr.GetValue(i);
								}
							}
							ds.tblTask.AddtblTaskRow(tblRow);
						}
						dr.Close();

						//TECHNICIANS: each task row gets its own technicians.
						foreach (DataSetInvoice.tblTaskRow taskRow in ds.tblTask)
						{
							// IDs and names are joined as 'a, b, ' and the final ', ' is cut, e.g.
							// 'T1, T2, ' becomes 'T1, T2'. Tasks without technicians keep empty
							// fields.
							string techID = "", techList = "";
							sSQL = string.Format("SELECT tblProviders.ProviderID, tblProviders.ProviderName FROM tblServiceTaskTech INNER JOIN                    tblProviders ON tblServiceTaskTech.strProviderID = tblProviders.ProviderID WHERE(tblServiceTaskTech.lngServiceTaskID = {0})", taskRow["lngServiceTaskID"]);
							dr=db.getDataReader(dbComm,sSQL);
							while(dr.Read())
							{
								techID+=string.Format("{0}, ", dr["ProviderID"].ToString());
								techList+=string.Format("{0}, ", dr["ProviderName"].ToString());
							}
							dr.Close();
							if(!string.IsNullOrEmpty(techID))
							{
								taskRow.SetField("TechID", techID.Substring(0, techID.Length-2));
								taskRow.SetField("TechName", techList.Substring(0, techList.Length-2));
							}
						}

						//CUSTOM FIELDS (ALWAYS PRINTED)
						sSQL=string.Format("SELECT TaskValues.lngTaskID, tblServiceUserFields.strLabel, TaskValues.strValue FROM tblServiceUserFields LEFT JOIN (SELECT * FROM tblServiceTaskUserFields WHERE lngTaskID={0}) AS TaskValues ON tblServiceUserFields.lngFieldID = TaskValues.lngFieldID ", iReportID);
						sSQL+="WHERE (((tblServiceUserFields.ysnPrintAlways)<>0))";
						dr=db.getDataReader(dbComm,sSQL);
						while(dr.Read())
						{
							DataSetInvoice.tblCustomFieldsRow tblRow;
							tblRow=ds.tblCustomFields.NewtblCustomFieldsRow();
							for (int i = 0; i < dr.FieldCount; i++)
							{
								tblRow[i]=dr.GetValue(i);
							}
							ds.tblCustomFields.AddtblCustomFieldsRow(tblRow);
						}
						dr.Close();

						//CUSTOM FIELDS (TASK VALUES)
						sSQL="SELECT tblServiceTaskUserFields.lngTaskID, tblServiceUserFields.strLabel, tblServiceTaskUserFields.strValue FROM tblServiceUserFields LEFT JOIN tblServiceTaskUserFields ON tblServiceUserFields.lngFieldID = tblServiceTaskUserFields.lngFieldID ";
						// Other labels appear only when the task has a value, because the WHERE on
						// lngTaskID drops unmatched rows of the LEFT JOIN.
						sSQL+=string.Format("WHERE (((tblServiceUserFields.ysnPrintAlways)=0) AND ((tblServiceTaskUserFields.lngTaskID)={0}))", iReportID);
						dr=db.getDataReader(dbComm,sSQL);
						while(dr.Read())
						{
							DataSetInvoice.tblCustomFieldsRow tblRow;
							tblRow=ds.tblCustomFields.NewtblCustomFieldsRow();
							for (int i = 0; i < dr.FieldCount; i++)
							{
								tblRow[i]=dr.GetValue(i);
							}
							ds.tblCustomFields.AddtblCustomFieldsRow(tblRow);
						}
						dr.Close();
					}

					if(sInvoiceType=="PB")
					{
						//PB DETAILS
						// For the PB report we need the MAIN Equipment record values as well as the boolean as to whether that Service Equipment level is Main. The second part of this query handles the Service Equipment period charges.
						bool primaryAddedFlag=false;
						// '|'-delimited IDs of equipment already given a row, e.g. '|12||7|'; the
						// delimiters keep ID 1 from matching 12.
						string includedSEIDList="";

						// Must run before db.tblPBDetails_FieldList is read by both PB detail
						// queries.
						db.getPBDetails_FieldList();
						sSQL=string.Format("SELECT {0} FROM tblMCMN RIGHT JOIN (tblServiceEquipmentMeter RIGHT JOIN (tblServiceEquipment RIGHT JOIN tblInvoicePeriodBillingDetails ON tblServiceEquipment.lngSEID = tblInvoicePeriodBillingDetails.lngSEID) ON tblServiceEquipmentMeter.lngSEMID = tblInvoicePeriodBillingDetails.lngSEMID) ON tblMCMN.lngMCMNID = tblServiceEquipment.lngMCMNID ", db.tblPBDetails_FieldList);
						// Meter rows only, ordered by lngID, so the first row read for each
						// equipment ID is treated as its first meter.
						sSQL+=string.Format("WHERE (((tblInvoicePeriodBillingDetails.strInvoiceNumber)='{0}') AND ((tblInvoicePeriodBillingDetails.ysnPeriodCharge)=0)) ORDER BY tblInvoicePeriodBillingDetails.lngID", sqlText(sInvoiceNumber));
						dr=db.getDataReader(dbComm,sSQL);
						while(dr.Read())
						{
							primaryAddedFlag=false;
							if(!includedSEIDList.Contains("|" + dr["lngSEID"].ToString() + "|"))	//essentially, distinct ServiceEquipmentID's that are the first meter in the chain
							{
								includedSEIDList+="|" + dr["lngSEID"].ToString() + "|";
								primaryAddedFlag=true;
							}
							// A row is added when it is the first for its equipment, when its
							// level is 'Included', or when it has a consolidated meter name; any
							// other row is merged into the existing row for the same equipment and
							// meter.
							if((primaryAddedFlag==true) || (primaryAddedFlag==false && dr["strLevelName"].ToString().Equals("Included")) || (primaryAddedFlag==false && !string.IsNullOrEmpty(dr["sConMeterName"].ToString())))
							{
								DataSetInvoice.tblPBDetailsRow tblRow;
								tblRow=ds.tblPBDetails.NewtblPBDetailsRow();
								for (int i = 0; i < dr.FieldCount; i++)
								{
									// strLevelName only serves the decision above; its position in
									// the typed row is left unset.
									if(dr.GetName(i)=="strLevelName") 
									{
										//do nothing; don't add this value
									}
									else if (dr.GetName(i) == "dblMeterCharge")
                                    {
										// Meter charges are rounded to two decimals by
										// RoundOverride, e.g. 8.555 becomes 8.56.
										tblRow[i] = RoundOverride(Convert.ToDouble(dr["dblMeterCharge"]), 2);
                                    }									
									else if(dr.GetName(i) == "lngUnusedClicks")
									{
										if(Convert.ToInt32(dr["intClicksIncludedType"]) == 2)
										{
											// Type 2: unused clicks = included minus billed,
											// floored at 0, e.g. 1000 included and 800 billed
											// gives 200, 1200 billed gives 0. The term text comes
											// from the contract's meter billing interval.
											tblRow[i] = Convert.ToInt32(dr["lngClicksToBill"]) > Convert.ToInt32(dr["lngClicksIncluded"]) ? 0 : Convert.ToInt32(dr["lngClicksIncluded"]) - Convert.ToInt32(dr["lngClicksToBill"]);
											tblRow["ClicksIncludedTerm"]= db.getDataField2(string.Format("SELECT strBillingIntervalMeter FROM tblServiceEquipmentContract WHERE lngSECID ={0}", dr["lngSECID"]));
										}
										else if(Convert.ToInt32(dr["intClicksIncludedType"]) == 1)
										{
											// Type 1: clicks used over the term = current reading
											// minus the contract start reading; lngUnusedClicks is
											// not set in this case.
											tblRow["ClicksUsedTerm"] = Convert.ToInt32(dr["lngCurrentReading"]) - Convert.ToInt32(dr["lngSECStartReading"]); 
											tblRow["ClicksIncludedTerm"] = db.getDataField2(string.Format("SELECT strContractTerm FROM tblServiceEquipmentContract WHERE lngSECID ={0}", dr["lngSECID"]));
										}
										else
										{
											tblRow[i] = dr.GetValue(i);                                       
										}	
									}
									else
									{
										tblRow[i]=dr.GetValue(i);
									}
								}

								if(!string.IsNullOrEmpty(dr["lngSEID"].ToString())) //Here we mark if the Service Equipment is Main or Secondary in the chain
								{
									// The variable holds ysnChild, so equipment that is not a
									// child is flagged as main, and child equipment leaves
									// ysnMainEquipment unset.
									bool mainEquipment = Convert.ToBoolean(db.getDataField2(string.Format("SELECT ysnChild FROM tblServiceEquipment WHERE lngSEID={0}", dr["lngSEID"].ToString())));
									if(!mainEquipment)
                                    {
										tblRow["ysnMainEquipment"] = true;
                                    }
								}
								// True only for the row that first added this equipment; the
								// period-charge query later merges into that row.
								tblRow["ysnSEFirstMeter"] = primaryAddedFlag;
								if(!string.IsNullOrEmpty(dr["sConMeterName"].ToString()))
							    {
									// Consolidated meters show their group in brackets, e.g.
									// 'Black (Total)'.
									tblRow["strMeterName"]+=string.Format(" ({0})", dr["sConMeterName"].ToString());
								}
								tblRow["dblExchangeRate"]=dExchangeRate;
								tblRow["strCurrencySymbol"] = strSymbol;
								ds.tblPBDetails.AddtblPBDetailsRow(tblRow);
							}
							else
							{
								//the Service Equipment is already included, so update the existing meter row
								DataRow[] drs=ds.tblPBDetails.Select(string.Format("lngSEID={0} AND strMeterName='{1}'", Convert.ToInt32(dr["lngSEID"]), dr["strMeterName"].ToString()));
								// Merging overwrites rather than adds: overage, meter charge,
								// taxable amounts and tax of the later row replace the earlier
								// values.
								foreach(DataRow dr2 in drs)
								{
									double editedValue = 0;
									editedValue=RoundOverride(Convert.ToDouble(dr["dblMeterCharge"]), 2);
									// When the identifier read from tblMillennium equals this
									// value, the meter charge comes from the shown line item for
									// the same meter instead of the detail row.
									if(iIdentifier.Equals("3915"))
									{
										var data = db.getDataField2(string.Format("SELECT dblPrice FROM tblInvoiceLineItem WHERE strInvoiceNumber ='{0}' AND lngSEMID={1} AND ysnShowAmount<>0", sqlText(sInvoiceNumber), dr["lngSEMID"]));
										editedValue = Convert.ToDouble(data);
									}
									dr2.SetField("dblOverage", Convert.ToDouble(dr["dblCostPerClick"]));
									dr2.SetField("dblMeterCharge", editedValue);
									dr2.SetField("dblPartsTaxable", Convert.ToDouble(dr["dblPartsTaxable"]));
									dr2.SetField("dblLaborTaxable", Convert.ToDouble(dr["dblLabourTaxable"]));
									dr2.SetField("dblTravelTaxable", Convert.ToDouble(dr["dblTravelTaxable"]));
									dr2.SetField("dblNonTaxable", Convert.ToDouble(dr["dblNonTaxable"]));
									dr2.SetField("dblTax", Convert.ToDouble(dr["dblTax"]));
								}
							}
						}
						dr.Close();

						//SECOND PART PB DETAILS
						//period charge rows: new Service Equipment is added, already included Service Equipment gets the period charge added to its first meter
						sSQL=string.Format("SELECT {0} FROM tblMCMN RIGHT JOIN (tblServiceEquipmentMeter RIGHT JOIN (tblServiceEquipment RIGHT JOIN tblInvoicePeriodBillingDetails ON tblServiceEquipment.lngSEID = tblInvoicePeriodBillingDetails.lngSEID) ON tblServiceEquipmentMeter.lngSEMID = tblInvoicePeriodBillingDetails.lngSEMID) ON tblMCMN.lngMCMNID = tblServiceEquipment.lngMCMNID ", db.tblPBDetails_FieldList);
						// Period-charge rows. Equipment not seen in the meter query gets its own
						// row flagged as first meter; equipment already seen has the charge merged
						// into its first-meter row.
						sSQL+=string.Format("WHERE (((tblInvoicePeriodBillingDetails.strInvoiceNumber)='{0}') AND ((tblInvoicePeriodBillingDetails.ysnPeriodCharge)<>0))", sqlText(sInvoiceNumber));
						dr=db.getDataReader(dbComm,sSQL);
						while(dr.Read())
						{
							if(!includedSEIDList.Contains("|" + dr["lngSEID"].ToString() + "|"))	//essentially, distinct ServiceEquipmentID's that are the Monthly Charge
							{
								DataSetInvoice.tblPBDetailsRow tblRow;
								tblRow=ds.tblPBDetails.NewtblPBDetailsRow();
								for (int i = 0; i < dr.FieldCount; i++)
								{
									tblRow[i]=dr.GetValue(i);
								}
								// Equipment added here is not appended to includedSEIDList, so a
								// second period-charge row for it adds another row.
								tblRow["ysnSEFirstMeter"]=true;
								bool mainEquipment = Convert.ToBoolean(db.getDataField2(string.Format("SELECT ysnChild FROM tblServiceEquipment WHERE lngSEID={0}", dr["lngSEID"].ToString())));
								if(!mainEquipment)
								{
									tblRow["ysnMainEquipment"] = true;
								}
								tblRow["dblExchangeRate"]=dExchangeRate;
								tblRow["strCurrencySymbol"] = strSymbol;
								ds.tblPBDetails.AddtblPBDetailsRow(tblRow);
							}
							else
							{
								//we get here only if this value was added to the includedSEIDList in the first PB Details query
								DataRow[] drs=ds.tblPBDetails.Select(string.Format("lngSEID={0} AND ysnSEFirstMeter=True", Convert.ToInt32(dr["lngSEID"])));
								foreach(DataRow dr2 in drs)
								{
									// The period charge is set, not added, while the taxable and
									// tax amounts are summed onto the meter row, e.g. meter tax
									// 1.20 plus period tax 3.00 gives 4.20.
									dr2.SetField("dblPeriodCharge", Convert.ToDouble(dr["dblPeriodCharge"]));
									dr2.SetField("dblPartsTaxable", dr2.Field<double>("dblPartsTaxable")+ Convert.ToDouble(dr["dblPartsTaxable"]));
									dr2.SetField("dblLaborTaxable", dr2.Field<double>("dblLaborTaxable")+ Convert.ToDouble(dr["dblLabourTaxable"]));
									dr2.SetField("dblTravelTaxable", dr2.Field<double>("dblTravelTaxable")+ Convert.ToDouble(dr["dblTravelTaxable"]));
									dr2.SetField("dblNonTaxable", dr2.Field<double>("dblNonTaxable")+ Convert.ToDouble(dr["dblNonTaxable"]));
									dr2.SetField("dblTax", dr2.Field<double>("dblTax")+ Convert.ToDouble(dr["dblTax"]));
								}
							}
						}
						dr.Close();
					}



					//CONSOLIDATED SUMMARY
					if(sInvoiceType=="PB")
					{
						bool meterAddedFlag=false;
						// '|'-delimited consolidated meter names already given a summary row.
						string includedMeterName="";
						sSQL=string.Format("SELECT tblInvoicePeriodBillingDetails.sConMeterName, tblInvoicePeriodBillingDetails.lngClicksToBill, tblInvoicePeriodBillingDetails.dblCostPerClick, tblInvoicePeriodBillingDetails.lngClicksIncluded, tblInvoicePeriodBillingDetails.dblMeterCharge, tblInvoicePeriodBillingDetails.dblTax, tblInvoicePeriodBillingDetails.strLevelName ");
						// Only detail rows flagged for consolidation feed the summary.
						sSQL+=string.Format(string.Format("FROM tblInvoicePeriodBillingDetails WHERE (((tblInvoicePeriodBillingDetails.strInvoiceNumber)='{0}') AND ((tblInvoicePeriodBillingDetails.ysnConsolidateDetail)<>0))", sqlText(sInvoiceNumber)));
						dr=db.getDataReader(dbComm,sSQL);
						while(dr.Read())
						{
							meterAddedFlag=false;
							if(!includedMeterName.Contains("|" + dr["sConMeterName"].ToString() + "|"))	//distinct meters
							{
								includedMeterName+="|" + dr["sConMeterName"].ToString() + "|";
								meterAddedFlag=true;
							}
							// A new meter name or an 'Included' level row adds a summary row; any
							// other row updates the existing one.
							if((meterAddedFlag==false && dr["strLevelName"].ToString().Equals("Included")) || (meterAddedFlag==true))
							{
								DataSetInvoice.tblConsolidatedSummaryRow tblRow;
								tblRow=ds.tblConsolidatedSummary.NewtblConsolidatedSummaryRow();
								for (int i = 0; i < dr.FieldCount; i++)
								{
									if(dr.GetName(i) == "strLevelName") 
									{
										//do nothing; don't add this value
									}
									else if (dr.GetName(i) == "dblMeterCharge")
                                    {
										tblRow[i] = RoundOverride(Convert.ToDouble(dr["dblMeterCharge"]), 2);
                                    }
									else if(dr.GetName(i) == "lngUnusedClicks")
									{
										if (Convert.ToInt32(dr["intClicksIncludedType"]) == 2)
										{
											tblRow[i] = Convert.ToInt32(dr["lngClicksToBill"]) > Convert.ToInt32(dr["lngClicksIncluded"]) ? 0 : Convert.ToInt32(dr["lngClicksIncluded"]) - Convert.ToInt32(dr["lngClicksToBill"]);
										}
										else
										{
											tblRow[i] = dr.GetValue(i);
										}
									}
									else
									{
										tblRow[i]=dr.GetValue(i);
									}
								}
								tblRow["CustomerID"]="0000000";
								string tempQuery = string.Format("sConMeterName='{0}'", dr["sConMeterName"].ToString());
								// Current and last-billed readings are summed over all PB detail
								// rows with this consolidated name, so tblPBDetails must be
								// complete before this section.
								tblRow["lngTotalCurrent"] = Convert.ToInt32(ds.tblPBDetails.Compute("SUM(lngCurrentReading)",tempQuery));
								tblRow["lngTotalPrevious"] = Convert.ToInt32(ds.tblPBDetails.Compute("SUM(lngLastBilledReading)",tempQuery));
								ds.tblConsolidatedSummary.AddtblConsolidatedSummaryRow(tblRow);
							}
							else
							{
								//update the meter already added
								DataRow[] drs=ds.tblConsolidatedSummary.Select(string.Format("strConsolidateName='{0}'", dr["sConMeterName"].ToString()));
								// Updates overwrite overage, rounded meter charge and tax with the
								// later row's values.
								foreach(DataRow dr2 in drs)
								{
									dr2.SetField("dblOverage", Convert.ToDouble(dr["dblCostPerClick"]));
									dr2.SetField("dblMeterCharge", RoundOverride(Convert.ToDouble(dr["dblMeterCharge"]), 2));
									dr2.SetField("dblTax", Convert.ToDouble(dr["dblTax"]));
								}
							}
						}
						dr.Close();
							
						// Invoice-level totals are written only when detail rows exist; the
						// charges section below reads them back.
						if(ds.tblPBDetails.Count>0)
						{
							DataRow[] drs=ds.tblInvoice.Select("");
							// Runs once per header row, normally one; the same totals go into
							// each.
							foreach(DataRow dr2 in drs)
							{
								// Sums over all PB detail rows; the base charge counts only
								// first-meter rows, which are the rows holding period charges.
								dPartsTaxableTotal=Convert.ToDouble(ds.tblPBDetails.Compute("SUM(dblPartsTaxable)", ""));
								dLaborTaxableTotal=Convert.ToDouble(ds.tblPBDetails.Compute("SUM(dblLaborTaxable)", ""));
								dTravelTaxableTotal=Convert.ToDouble(ds.tblPBDetails.Compute("SUM(dblTravelTaxable)", ""));
								dNonTaxableTotal=Convert.ToDouble(ds.tblPBDetails.Compute("SUM(dblNonTaxable)", ""));
								dBaseChargeTotal=Convert.ToDouble(ds.tblPBDetails.Compute("SUM(dblPeriodCharge)", "ysnSEFirstMeter=True"));
								dMeterChargeTotal=Convert.ToDouble(ds.tblPBDetails.Compute("SUM(dblMeterCharge)", ""));
								try
								{
									dTMSum=Convert.ToDouble(ds.tblReportTax.Compute("SUM(dblAmount)", "strDescription='Misc'"));
								}
								catch(Exception){}

								//hidden fields
								dr2.SetField("sMeterBillingPeriod", sMeterBillingPeriod);
								dr2.SetField("sPeriodBillingPeriod", sPeriodBillingPeriod);
								dr2.SetField("dblPartsTaxableTotal", dPartsTaxableTotal);
								dr2.SetField("dblLaborTaxableTotal", dLaborTaxableTotal);
								dr2.SetField("dblTravelTaxableTotal", dTravelTaxableTotal);
								dr2.SetField("dblNonTaxableTotal", dNonTaxableTotal);
								dr2.SetField("dblBaseChargeTotal", dBaseChargeTotal);
								dr2.SetField("dblMeterChargeTotal", dMeterChargeTotal);
								try
								{
									dr2.SetField("dblTaxMiscSum", dTMSum);
								}
								catch(Exception){}
							}

							//add the period charge to the consolidated meter it belongs to
							DataRow[] drs2=ds.tblPBDetails.Select("dblPeriodCharge > 0");
							foreach(DataRow dr2 in drs2)
							{
								double editeddblPeriodCharge=dr2.Field<double>("dblPeriodCharge");
								sSQL=string.Format("SELECT min(tblServiceEquipmentContractMeterConsolidated.strMeterName) FROM         tblServiceEquipmentMeter INNER JOIN tblServiceEquipmentContractMeter ON tblServiceEquipmentMeter.lngSEMID = tblServiceEquipmentContractMeter.lngSEMID INNER JOIN tblServiceEquipmentContractMeterConsolidated ON                         tblServiceEquipmentContractMeter.lngSECMConID = tblServiceEquipmentContractMeterConsolidated.lngSECMConID WHERE(tblServiceEquipmentMeter.lngSEID = {0}) AND(tblServiceEquipmentContractMeter.lngSECID = {1})", dr2.Field<int>("lngSEID"), iSECID);
								string editedData=db.getDataField2(sSQL);
								if(!string.IsNullOrEmpty(editedData))
								{
                                    DataRow[] drs3 = ds.tblConsolidatedSummary.Select(string.Format("strConsolidateName = '{0}'", editedData));
                                    if (drs3.Length != 0)
                                    {
                                        // Only the first matching summary row is updated.
                                        drs3[0].SetField("dblTotalPeriodCharge", editeddblPeriodCharge + drs3[0].Field<double>("dblTotalPeriodCharge"));
                                    }
								}
							}
						}
					}

					//SHIPTO ADDRESS
					sSQL="SELECT tblCustomers.CustomerID, tblCustomers.CompanyName, tblCustomers.TypeofCustomer, tblCustomers.Address1, tblCustomers.Address2, tblCustomers.City, tblCustomers.ZipCode, tblCustomers.Country, tblCustomers.strRegionID, tblCustomers.EMail, tblTaxGroups.GroupCode, tblCustomers.DiscountPercent, tblCustomers.Active, tblCustomers.Comments, tblCustomers.ysnCreditHold, tblCustomers.strHeldBy, tblCustomers.dtmHeldDate, tblPaymentTerms.PaymentTerm, tblCustomers.Phone, tblCustomers.Fax, tblCustomers.OtherPhone, tblCustomers.CreditLimit, tblCustomers.strAttention, tblCustomers.State, tblCustomers.strSalesperson, tblPaymentTypes.strMethod, tblCustomers.dtmStartDate, tblCustomers.strWebsite, tblCustomers_1.CustomerID AS ShiptoCustomerID, tblCustomers_1.CompanyName AS ShiptoCompanyName, tblCustomers_1.TypeofCustomer AS ShiptoTypeofCustomer, tblCustomers_1.Address1 AS ShiptoAddress1, tblCustomers_1.Address2 AS ShiptoAddress2, tblCustomers_1.City AS ShiptoCity, tblCustomers_1.ZipCode AS ShiptoZipCode, tblCustomers_1.Country AS ShiptoCountry, tblCustomers_1.strRegionID AS ShiptostrRegionID, tblCustomers_1.EMail AS ShiptoEMail, tblTaxGroups_1.GroupCode AS ShiptoGroupCode, tblCustomers_1.DiscountPercent AS ShiptoDiscountPercent, tblCustomers_1.Active AS ShiptoActive, tblCustomers_1.Comments AS ShiptoComments, tblCustomers_1.ysnCreditHold AS ShiptoysnCreditHold, tblCustomers_1.strHeldBy AS ShiptostrHeldBy, tblCustomers_1.dtmHeldDate AS ShiptodtmHeldDate, tblCustomers_1.Phone AS ShiptoPhone, tblCustomers_1.Fax AS ShiptoFax, tblCustomers_1.OtherPhone AS ShiptoOtherPhone, tblCustomers_1.CreditLimit AS ShiptoCreditLimit, tblCustomers_1.strAttention AS ShiptostrAttention, tblCustomers_1.State AS ShiptoState, tblCustomers_1.strSalesperson AS ShiptostrSalesperson, tblPaymentTypes_1.strMethod AS ShiptostrMethod, tblCustomers_1.intBillingMethod AS ShiptointBillingMethod, tblCustomers_1.dtmStartDate AS ShiptodtmStartDate, tblCustomers_1.strWebsite AS ShiptostrWebsite ";
					// The inner join requires the invoice's ship-to customer to exist; without it
					// no customer row is added and the bill-to and ship-to IDs keep their earlier
					// values.
					sSQL+="FROM tblPaymentTerms RIGHT JOIN ((tblTaxGroups RIGHT JOIN (tblCustomers LEFT JOIN tblPaymentTypes ON tblCustomers.lngPaymentTypeID = tblPaymentTypes.lngPaymentTypeID) ON tblTaxGroups.GroupID = tblCustomers.TaxGroupID) INNER JOIN (((tblPaymentTerms AS tblPaymentTerms_1 RIGHT JOIN (tblInvoice INNER JOIN tblCustomers AS tblCustomers_1 ON tblInvoice.strShipTo = tblCustomers_1.CustomerID) ON tblPaymentTerms_1.PaymentTerm = tblCustomers_1.strDefaultPaymentTerm) LEFT JOIN tblPaymentTypes AS tblPaymentTypes_1 ON tblCustomers_1.lngPaymentTypeID = tblPaymentTypes_1.lngPaymentTypeID) LEFT JOIN tblTaxGroups AS tblTaxGroups_1 ON tblCustomers_1.TaxGroupID = tblTaxGroups_1.GroupID) ON tblCustomers.CustomerID = tblInvoice.strBillTo) ON tblPaymentTerms.PaymentTerm = tblCustomers.strDefaultPaymentTerm ";
					sSQL+=string.Format("WHERE (((tblInvoice.strInvoiceNumber)='{0}'))", sqlText(sInvoiceNumber));
					dr=db.getDataReader(dbComm,sSQL);
					while(dr.Read())
					{
						DataSetInvoice.tblCustomerRow tblRow;
						tblRow=ds.tblCustomer.NewtblCustomerRow();
						for (int i = 0; i < dr.FieldCount; i++)
						{
							tblRow[i]=dr.GetValue(i);
							// Replaces sBillToID from the header with the joined customer ID; both
							// IDs feed the address blocks and the e-mail recipients.
							sBillToID=dr["CustomerID"].ToString();
							sShipToCustomerID=dr["ShiptoCustomerID"].ToString();
						}
						// Full state or province names looked up by abbreviation for both
						// addresses.
						tblRow["sStateLong"]=db.getDataField2(string.Format("SELECT SPName FROM tblStateProvince WHERE Abbreviation='{0}'", dr["State"].ToString()));
						tblRow["ShipTosStateLong"]=db.getDataField2(string.Format("SELECT SPName FROM tblStateProvince WHERE Abbreviation='{0}'", dr["ShiptoState"].ToString()));

						ds.tblCustomer.AddtblCustomerRow(tblRow);
					}
					dr.Close();

					if(sCustomerID.Contains("CURR_"))
					{
						// Only tables filled after this point (taxes, charges, custom summary,
						// miscellaneous) get this symbol; header, line items, discounts, other
						// charges and PB details keep the currency table's symbol.
						strSymbol = getCurrencySymbol(sBillToID);
					}
					
					//TAX DETAILS
					sSQL=string.Format("SELECT tblInvoiceTaxDetail.strTaxName, tblInvoiceTaxDetail.dblTaxRate, tblInvoiceTaxDetail.dblTax FROM tblInvoiceTaxDetail WHERE (((tblInvoiceTaxDetail.strInvoiceNumber)='{0}'))", sqlText(sInvoiceNumber));
					// tblTax receives four kinds of rows in turn: invoice taxes, line-item taxes,
					// SB expense taxes and other-charge taxes, each copied by position.
					dr=db.getDataReader(dbComm,sSQL);
					while(dr.Read())
					{
						DataSetInvoice.tblTaxRow tblRow;
						tblRow=ds.tblTax.NewtblTaxRow();
						for (int i = 0; i < dr.FieldCount; i++)
						{
							tblRow[i]=dr.GetValue(i);
						}
						tblRow["dblExchangeRate"]=dExchangeRate;
						tblRow["strCurrencySymbol"]=strSymbol;
						ds.tblTax.AddtblTaxRow(tblRow);
					}
					dr.Close();

					//LINE ITEM TAX DETAILS
					sSQL="SELECT tblInvoiceLineItemTaxDetail.strTaxName, tblInvoiceLineItemTaxDetail.dblTaxRate, tblInvoiceLineItemTaxDetail.dblTax, (tblInvoiceLineItem.dblPrice) AS TaxableAmount, tblInvoiceLineItem.lngLineNumber ";
					sSQL+="FROM tblInvoiceLineItem INNER JOIN tblInvoiceLineItemTaxDetail ON tblInvoiceLineItem.lngLineNumber = tblInvoiceLineItemTaxDetail.lngLineNumber ";
					sSQL+=string.Format("WHERE (((tblInvoiceLineItem.strInvoiceNumber)='{0}'))", sqlText(sInvoiceNumber));
					dr=db.getDataReader(dbComm,sSQL);
					while(dr.Read())
					{
						DataSetInvoice.tblTaxRow tblRow;
						tblRow=ds.tblTax.NewtblTaxRow();
						for (int i = 0; i < dr.FieldCount; i++)
						{
							tblRow[i]=dr.GetValue(i);
						}
						tblRow["dblExchangeRate"]=dExchangeRate;
						tblRow["strCurrencySymbol"] = strSymbol;
						ds.tblTax.AddtblTaxRow(tblRow);
					}
					dr.Close();

					//TAX DETAILS FOR EXPENSE ITEMS
					if(sInvoiceType=="SB")
					{
						sSQL="SELECT tblInvoiceExpTaxDetail.strTaxName, tblInvoiceExpTaxDetail.dblTaxRate, tblInvoiceExpTaxDetail.dblTax, tblInvoiceExpenses.dblPrice ";
						sSQL+="FROM tblInvoiceExpenses INNER JOIN tblInvoiceExpTaxDetail ON tblInvoiceExpenses.lngExpID = tblInvoiceExpTaxDetail.lngExpID ";
						sSQL+=string.Format("WHERE (((tblInvoiceExpenses.strInvoiceNumber)='{0}'))", sqlText(sInvoiceNumber));
						dr=db.getDataReader(dbComm,sSQL);
						while(dr.Read())
						{
							DataSetInvoice.tblTaxRow tblRow;
							tblRow=ds.tblTax.NewtblTaxRow();
							for (int i = 0; i < dr.FieldCount; i++)
							{
								tblRow[i]=dr.GetValue(i);
							}
							tblRow["dblExchangeRate"]=dExchangeRate;
							tblRow["strCurrencySymbol"]=strSymbol;
							ds.tblTax.AddtblTaxRow(tblRow);
						}
						dr.Close();
					}

					//TAX DETAILS FOR OTHER CHARGE ITEMS
					sSQL="SELECT tblInvoiceOCTaxDetail.strTaxName, tblInvoiceOCTaxDetail.dblTaxRate, tblInvoiceOCTaxDetail.dblTax, tblInvoiceOC.dblAmount ";
					sSQL+="FROM tblInvoiceOC INNER JOIN tblInvoiceOCTaxDetail ON tblInvoiceOC.lngOCID = tblInvoiceOCTaxDetail.lngOCID ";
					sSQL+=string.Format("WHERE (((tblInvoiceOC.strInvoiceNumber)='{0}'))", sqlText(sInvoiceNumber));
					dr=db.getDataReader(dbComm,sSQL);
					while(dr.Read())
					{
						DataSetInvoice.tblTaxRow tblRow;
						tblRow=ds.tblTax.NewtblTaxRow();
						for (int i = 0; i < dr.FieldCount; i++)
						{
							tblRow[i]=dr.GetValue(i);
						}
						tblRow["dblExchangeRate"]=dExchangeRate;
						tblRow["strCurrencySymbol"]=strSymbol;
						ds.tblTax.AddtblTaxRow(tblRow);
					}
					dr.Close();

					// IIFF VALUE
					if (sInvoiceType == "PB")
					{
						// intIFF sets the decimal places of the charges table's meter charge.
						int iFF = Convert.ToInt32(db.getDataField2("SELECT intIFF from tblPreferences"));
						DataRow[] drs = ds.tblPBDetails.Select();
						foreach (DataRow dr2 in drs)
						{
							DataSetInvoice.tblChargesRow tblRow = ds.tblCharges.NewtblChargesRow();
							// One charges row per PB detail row; Field<double> throws on a null
							// charge, ending the build in the outer catch.
							tblRow["dblMeterCharge"] = RoundOverride(dr2.Field<double>("dblMeterCharge"), iFF);
							tblRow["dblPeriodCharge"] = dr2.Field<double>("dblPeriodCharge");
							tblRow["CustomerID"] = "0000000";
							tblRow["dblExchangeRate"]=dExchangeRate;
							tblRow["strCurrencySymbol"] = strSymbol;
							ds.tblCharges.AddtblChargesRow(tblRow);
						}

						DataRow[] drs2 = ds.tblInvoice.Select("");
						DataSetInvoice.tblChargesRow tblRow2 = ds.tblCharges.NewtblChargesRow();
						// Totals row from the first header row; these totals were written above
						// only when tblPBDetails had rows. dblOC and dblTax are decimal columns in
						// tblInvoice and are converted to double.
						tblRow2["dblTaxable"] = drs2[0].Field<double>("dblPartsTaxableTotal");
						tblRow2["dblNonTaxable"] = drs2[0].Field<double>("dblNonTaxableTotal");
						tblRow2["dblOC"] = Convert.ToDouble(drs2[0].Field<decimal>("dblOC"));
						tblRow2["dblTax"] = Convert.ToDouble(drs2[0].Field<decimal>("dblTax"));
						tblRow2["CustomerID"] = "0000000";
						tblRow2["dblExchangeRate"] = dExchangeRate;
						tblRow2["strCurrencySymbol"] = strSymbol;
						ds.tblCharges.AddtblChargesRow(tblRow2);
					}

					//ADDING SERVICE EQUIPMENT
					if(lSECID!=0 && sInvoiceType=="I")
					{
						addSEDetails(ds, lSECID, dbConn);
					}
				
					//USER SCREENS (STANDARD)
					UserScreens_Standard(sInvoiceNumber, sCustomerID, sInvoiceType=="I"?"SI":sInvoiceType, dbConn, ds);

					// Reports whose function name contains this suffix also get the bill-to
					// customer's rows from the Taxes user table.
					if(sCustomerID.Contains("_MELMETO"))
					{
						UserScreens_melmeTo(sBillToID, dbConn, ds);
					}

					if (sInvoiceType == "PB" && iExtendedValue == 1)
					{
						// Builds its summary from tblPBDetails, so it must run after the PB
						// sections.
						CustomSummary_ZENBETRA_PB(ds, strSymbol, dExchangeRate);
					}

                    // AddressBlock
                    DataSetInvoice.tblMiscellaneousRow tblRowD=ds.tblMiscellaneous.NewtblMiscellaneousRow();
					// The format key is the invoice type plus _B or _S; both blocks receive the
					// last task's requester name, empty for non-SB invoices.
					tblRowD[0]=AddressBlocks.getCustomerAddress(sBillToID, dbConn, string.Format("{0}_B", sInvoiceType), custFullName, sDeptReference);
					tblRowD[1]=AddressBlocks.getCustomerAddress(sShipToCustomerID, dbConn, string.Format("{0}_S", sInvoiceType), custFullName);
					tblRowD[2]=AddressBlocks.getCompanyAddress(dbComm);
					tblRowD[3]=Program.sCompanyName;
					tblRowD[4]=AddressBlocks.getLogoFilePath(dbComm);
					// 'Sales Invoice' unless a serialized line set the delivery title.
					tblRowD[5]= sDescription;
					tblRowD[6]= db.getDataField(dbComm, "SELECT memBankingInfo FROM tblPreferences");
					tblRowD[7]=strSymbol;

					ds.tblMiscellaneous.AddtblMiscellaneousRow(tblRowD);

					//News
					if(!ysnIsBatch)
					{
						// The customer-grouped PB report writes its tax summary to a separate
						// <name>Tax.xml next to the main file.
						if(sCustomerID.Equals("INVPB_YOUNG") && sInvoiceType=="PB")
						{
							FileStream fs2 = new FileStream(string.Format("{0}{1}Tax.xml", Program.sListeningFolder+"\\", Program.sSharedFileName), System.IO.FileMode.Create);		
							ds.tblReportTax.WriteXml(fs2, XmlWriteMode.WriteSchema);
							fs2.Close();
						}

						// Outside batch mode, recipients are registered and the index file moves
						// from the install folder to the listening folder. File.Move throws if the
						// target already exists, and the catch then logs it before the XML is
						// written.
						EmailRecipients.addRecipients(271L, "INV", sInvoiceNumber, sBillToID, sShipToCustomerID, sSalesman, true);
						File.Move(Program.sInstallDir + Program.sSharedFileName + ".index", Program.sListeningFolder + Program.sSharedFileName + ".index");
					}

					if(ds!=null)
					{
						// FileMode.Create replaces any earlier file of the same name, and
						// WriteSchema embeds the schema so the file can be read back without the
						// typed DataSet.
						FileStream fs = new FileStream(string.Format("{0}{1}.xml", Program.sListeningFolder+"\\", Program.sSharedFileName), System.IO.FileMode.Create);		
						ds.WriteXml(fs, XmlWriteMode.WriteSchema);
						fs.Close();
					}
					dbConn.Close();
				}
				catch(Exception err)
				{
					Program.WriteError(string.Format("InvoiceXML{0}\r\n SQL = {1}", err.Message, sSQL));
				}
			}
		}

		// Batch Process
		public static void doBatchProcess()
		{
			// Reads the filter rows from PrintFilter.index, builds each listed invoice or
			// consolidation, and writes one <dtReports> record per report to BatchProcess.index,
			// moved to the listening folder at the end. Per row: P1 invoice number, P2 report
			// path, P3 action, P5 invoice type (for consolidations 'SB' or other), P7
			// consolidation ID; P8 to P20 feed p01–p13.
			string sInvoiceNumber="";
			string sReportPath="";
			string sProcessType="";
			string sPageFrom="";
			string sPageTo="";
			// Consolidation IDs already built, '|'-delimited and starting with '|' so the first
			// lookup works, e.g. '|45|46|'.
			string gIds="|";
			bool ysnXMLDataset = false;
			string ccAccount="";
			string strBillTo="";
			string sShipTo="";
			string strExportFile1="";
			
			try
			{
				DataSetPrintFilter ds = new DataSetPrintFilter();
				// The finally closes the file even if ReadXml fails.
				FileStream fs1 = new FileStream(Program.sInstallDir + "\\PrintFilter.index", FileMode.Open);
				try
				{
					ds.ReadXml(fs1);
				}
				finally
				{
					fs1.Close();
					fs1.Dispose();
				}
				
				// One CC account for all records, written as p14.
				ccAccount = EmailRecipients.getCCAccount();

				// Removes any leftover index; the XML is then written by hand one line at a time.
				File.Delete(Program.sInstallDir + "BatchProcess.index");
				Program.WriteToFile("<?xml version=\"1.0\" standalone=\"yes\"?>", "BatchProcess.index");
				Program.WriteToFile("<DataSetBatchIndex xmlns=\"http://tempuri.org/DataSetBatchIndex.xsd\">", "BatchProcess.index");
				
				for(int i=0;i<ds.tblFilter.Count;i++)
				{
					sInvoiceNumber=ds.tblFilter[i].P1.ToString();
					sReportPath=ds.tblFilter[i].P2.ToString();
					sProcessType=ds.tblFilter[i].P3.ToString();
					sPageFrom=ds.tblFilter[i].P5.ToString();
					sPageTo=ds.tblFilter[i].P7.ToString();

					strBillTo=db.getDataField2(string.Format("SELECT strBillTo FROM tblInvoice WHERE strInvoiceNumber='{0}'", sqlText(sInvoiceNumber)));
					sShipTo=db.getDataField2(string.Format("SELECT strShipTo FROM tblInvoice WHERE strInvoiceNumber='{0}'", sqlText(sInvoiceNumber)));

					// The builders read Program.sReportName and Program.sSharedFileName, so both
					// are set before each call.
					Program.sReportName=sReportPath;
					Console.WriteLine(string.Format("{0}", sInvoiceNumber));
					// Chooses between dataset output and the recipient-only path for this report.
					ysnXMLDataset=Convert.ToBoolean(db.getDataField2(string.Format("SELECT ysnXMLDataset FROM tblReport WHERE sReportPath = '{0}'", sqlText(sReportPath))));
					// Shared name = report path up to its first '.' plus '-' and the invoice
					// number, e.g. 'INV.repx' and '1001' give 'INV-1001'. A path without '.' makes
					// Substring throw and stops the whole batch in the catch.
					Program.sSharedFileName = string.Format("{0}-{1}", sReportPath.Substring(0, sReportPath.IndexOf(".")), sInvoiceNumber);
					if(!string.IsNullOrEmpty(sPageTo))
					{
						// A filled P7 marks a consolidation; each is built once, and later rows
						// for the same ID are skipped entirely, writing no second record.
						if(gIds.Contains("|" + sPageTo + "|"))
							continue;
						if(!string.IsNullOrEmpty(sPageTo))
						{
							// P5 'SB' selects the volume consolidation; any other value the period
							// (PB) one.
							if(sPageFrom=="SB")
							{
								doXMLConsolidated_SB(sPageTo, true, ysnXMLDataset);
							}
							else
							{
								doXMLConsolidated_PB(sPageTo, true, ysnXMLDataset);
							}
							gIds=gIds+sPageTo+"|";
						}
					}
					else
					{
						// lngExtended is passed on as iExtendedValue, which only affects PB
						// invoices.
						int iExtendedValue = Convert.ToInt32(db.getDataField2(string.Format("SELECT lngExtended FROM tblReport WHERE sReportPath = '{0}'", sqlText(sReportPath))));

						string sXmlFile = string.Format("{0}{1}.xml", Program.sListeningFolder+"\\", Program.sSharedFileName);
						// The old XML is removed first so the File.Exists test after doXML
						// reflects this run alone.
						if(ysnXMLDataset) File.Delete(sXmlFile);
						doXML(sInvoiceNumber, sPageFrom, true, ysnXMLDataset, iExtendedValue);
						// doXML logs its own errors; an invoice whose XML was not produced gets no index record
						if(ysnXMLDataset && !File.Exists(sXmlFile)) continue;
					}
					
					// Records are written only when the .repx can be copied; otherwise the error
					// is logged and the batch goes on.
					if(!Program.copyRepxFile(sReportPath))
					{
						Program.WriteError(string.Format("Program{0}\r\n ", "The .repx file (" + sReportPath + ") cannot be located or copied to local machine."));
					}
					else
					{
						Program.WriteToFile("<dtReports>", "BatchProcess.index");
						Program.WriteToFile(string.Format("<sreportid>{0}</sreportid>", db.checkEmpty(sInvoiceNumber)), "BatchProcess.index");
						Program.WriteToFile(string.Format("<sfilename>{0}</sfilename>", Program.sListeningFolder + Program.sSharedFileName + ".repx"), "BatchProcess.index");
						Program.WriteToFile(string.Format("<saction>{0}</saction>", db.checkEmpty(sProcessType)), "BatchProcess.index");
						Program.WriteToFile(string.Format("<p01>{0}</p01>", Program.encodeText(db.checkEmpty(ds.tblFilter[i].P8.ToString()))), "BatchProcess.index");
						Program.WriteToFile(string.Format("<p02>{0}</p02>", Program.encodeText(db.checkEmpty(ds.tblFilter[i].P9.ToString()))), "BatchProcess.index");
						// p03 and p04 are written only when their filter values are set, after
						// keyword substitution for this invoice and its bill-to and ship-to.
						if(!string.IsNullOrEmpty(ds.tblFilter[i].P10.ToString()))
							Program.WriteToFile(string.Format("<p03>{0}</p03>", Program.encodeText(Utils.ParseKeywords(sInvoiceNumber, ds.tblFilter[i].P10.ToString(), strBillTo, sShipTo))), "BatchProcess.index");
						if(!string.IsNullOrEmpty(ds.tblFilter[i].P11.ToString()))
							Program.WriteToFile(string.Format("<p04>{0}</p04>", Program.encodeText(Utils.ParseKeywords(sInvoiceNumber, ds.tblFilter[i].P11.ToString(), strBillTo, sShipTo))), "BatchProcess.index");
						Program.WriteToFile(string.Format("<p05>{0}</p05>", Program.encodeText(db.checkEmpty(ds.tblFilter[i].P12.ToString()))), "BatchProcess.index");
						Program.WriteToFile(string.Format("<p06>{0}</p06>", Program.encodeText(db.checkEmpty(ds.tblFilter[i].P13.ToString()))), "BatchProcess.index");
						Program.WriteToFile(string.Format("<p07>{0}</p07>", Program.encodeText(db.checkEmpty(ds.tblFilter[i].P14.ToString()))), "BatchProcess.index");
						Program.WriteToFile(string.Format("<p08>{0}</p08>", Program.encodeText(db.checkEmpty(ds.tblFilter[i].P15.ToString()))), "BatchProcess.index");
						Program.WriteToFile(string.Format("<p09>{0}</p09>", Program.encodeText(db.checkEmpty(ds.tblFilter[i].P16.ToString()))), "BatchProcess.index");
						Program.WriteToFile(string.Format("<p10>{0}</p10>", Program.encodeText(db.checkEmpty(ds.tblFilter[i].P17.ToString()))), "BatchProcess.index");
						Program.WriteToFile(string.Format("<p11>{0}</p11>", Program.encodeText(db.checkEmpty(ds.tblFilter[i].P18.ToString()))), "BatchProcess.index");
						Program.WriteToFile(string.Format("<p12>{0}</p12>", Program.encodeText(db.checkEmpty(ds.tblFilter[i].P19.ToString()))), "BatchProcess.index");
						Program.WriteToFile(string.Format("<p13>{0}</p13>", Program.encodeText(db.checkEmpty(ds.tblFilter[i].P20.ToString()))), "BatchProcess.index");
						Program.WriteToFile(string.Format("<p14>{0}</p14>", Program.encodeText(ccAccount)), "BatchProcess.index");
						// p15 is added only when the identifier read from tblMillennium equals
						// this value.
						if(db.getDataField2("SELECT lngIDentifier FROM tblMillennium")=="3373")
						{
							Program.WriteToFile(string.Format("<p15>{0}</p15>", EmailRecipients.getDocuments(sInvoiceNumber, 6)), "BatchProcess.index");
						}
						// The same export file setting is written into each record as p16.
						strExportFile1 = db.getDataField2("SELECT strExportFile1 FROM tblAccounting_Preferences");
						Program.WriteToFile(string.Format("<p16>{0}</p16>", strExportFile1), "BatchProcess.index");
						Program.WriteToFile("</dtReports>", "BatchProcess.index");
					}
				}
				// The closing tag and move run only when the loop finishes; an exception leaves a
				// partial BatchProcess.index in the install folder.
				Program.WriteToFile("</DataSetBatchIndex>", "BatchProcess.index");
				File.Move(Program.sInstallDir + "BatchProcess.index", Program.sListeningFolder + "\\BatchProcess.index");

				ds.Dispose();
			}
			catch(Exception ex)
			{
				Program.WriteError(string.Format("doBatchProcess{0}\r\n", ex.Message));
			}
		}

		//VOLUME CONSOLIDATED INVOICE (SB)
		public static void doXMLConsolidated_SB(string sConsolidatedID, bool ysnIsBatch, bool ysnXMLDataset)
		{
			// Builds one dataset for a volume consolidation. For each member invoice it appends
			// header, line items, discounts, other charges, expenses, tasks and taxes, tagging
			// rows with the invoice number, and sums labor, travel, parts, expense, other-charge,
			// discount and tax totals into one summary row. Customer, payment terms and address
			// come from the last invoice read.
			string sSQL="";
			string strBillTo="";
			string sShipTo="";
			int iCount=0;
			// Index of the last column copied from a reader; the invoice number is written one or
			// two places after it. Reset to 0 after each section.
			int zInt=0;

			// header block
			string strConsolidateNumber="", memConsolidatedText="", inPaymentTerms="", strInvoiceNumber="", sSalesman="";
			double dblLaborTotal=0.0;
			double dblTravelTotal=0.0;
			double dblInvoiceQTotal=0;
			double dblOCTotal=0.0;
			double dblExpensesTotal=0.0;
			double dblDiscountTotal=0.0;
			double dblTaxTotal=0.0;
			double dblExchangeRate=0.0;
			string sCurrencySymbol="";
			string sCustomerPO="";
			// Date of the last consolidation row that has one; stays DateTime.MinValue otherwise,
			// and the due date is then computed from it.
			System.DateTime the_date=DateTime.MinValue;
			bool ysnHideLaborTf=false, ysnHideLaborTfZero=false, ysnHidePartsText=false;
			int iSECID=0;

			if(ysnXMLDataset==false)
			{
				doDBConsolidated(sConsolidatedID, ysnIsBatch);
			}
			else
			{
				try
				{
					DataSetConsolidateInvoice ds= new DataSetConsolidateInvoice();
					var dbConn = new OleDbConnection(db.ConnectionString);
					dbConn.Open();
					OleDbCommand dbComm2 = new OleDbCommand();
					dbComm2.Connection = dbConn;
					OleDbCommand dbComm = new OleDbCommand();
					dbComm.Connection = dbConn;

					OleDbDataReader dr,dr2;

					// Report function name, used only to decide whether the Taxes user rows are
					// added.
					string sCustomerID=db.getDataField(dbComm, string.Format("SELECT FunctionName FROM tblReport WHERE tblReport.sReportPath='{0}'", sqlText(Program.sReportName))).ToUpper();

					// Outside batch mode the e-mail index is opened here, filled per invoice in
					// the loop and closed after it.
					if(!ysnIsBatch)
					{
						Program.WriteToFile("<?xml version=\"1.0\" standalone=\"yes\"?>", Program.sSharedFileName + ".index");
						Program.WriteToFile("<DataSetEmailIndex xmlns=\"http://tempuri.org/DataSetEmailIndex.xsd\">", Program.sSharedFileName + ".index");
					}

					// The same three hide options as in doXML apply to all member invoices.
					dr2=db.getDataReader(dbComm, "SELECT ysnHideLaborTravel, ysnHideLaborTravelZero, ysnHidePartsText FROM tblOptions");
					dr2.Read();
					ysnHideLaborTf = Convert.ToBoolean(dr2["ysnHideLaborTravel"]);
					ysnHideLaborTfZero = Convert.ToBoolean(dr2["ysnHideLaborTravelZero"]);
					ysnHidePartsText = Convert.ToBoolean(dr2["ysnHidePartsText"]);
					dr2.Close();

					//Get Invoice LIST
					sSQL="SELECT tblInvoiceConsolidated.dtmDate, tblInvoiceConsolidated.sCustomerPO, tblInvoiceConsolidated.strConsolidateNumber, tblInvoiceConsolidated.memConsolidatedText, tblInvoiceConsolidatedDetail.strInvoiceNumber ";
					sSQL+="FROM tblInvoiceConsolidated INNER JOIN tblInvoiceConsolidatedDetail ON tblInvoiceConsolidated.lngConsolidateID = tblInvoiceConsolidatedDetail.lngConsolidateID ";
					// sConsolidatedID must parse as a long; each result row is one member invoice,
					// so iCount ends as the invoice count.
					sSQL+=string.Format("WHERE (((tblInvoiceConsolidated.lngConsolidateID)={0}))", long.Parse(sConsolidatedID));
					// The outer reader uses dbComm2 because dbComm runs every per-invoice query
					// while this reader is open.
					dr=db.getDataReader(dbComm2,sSQL);
					while(dr.Read())
					{
						iCount++;
						strConsolidateNumber=dr["strConsolidateNumber"].ToString();
						strInvoiceNumber=dr["strInvoiceNumber"].ToString();
						memConsolidatedText=dr["memConsolidatedText"].ToString();
						sCustomerPO = dr["sCustomerPO"].ToString();
						if(!string.IsNullOrEmpty(dr["dtmDate"].ToString()))
						{
							the_date=Convert.ToDateTime(dr["dtmDate"].ToString());
						}
						
						//Get Invoice Totals
						db.getInvoice_FieldList();
						sSQL=string.Format("SELECT {0} ", db.tblInvoice_FieldList);
						sSQL+="FROM tblCurrency RIGHT JOIN tblInvoice ON tblCurrency.lngCurrencyID = tblInvoice.lngCurrencyID ";
						sSQL+=string.Format("WHERE (((tblInvoice.strInvoiceNumber)='{0}'))", strInvoiceNumber);
						// Header fields are copied by position, except strShipTo, which becomes
						// the formatted ship-to address block.
						dr2=db.getDataReader(dbComm,sSQL);
						while(dr2.Read())
						{
							DataSetConsolidateInvoice.tblInvoiceRow tblRow;
							tblRow=ds.tblInvoice.NewtblInvoiceRow();
							inPaymentTerms=dr2["strPaymentTerms"].ToString();
							strBillTo=dr2["strBillTo"].ToString();
							sShipTo=dr2["strShipTo"].ToString();
							// Totals add up across invoices; exchange rate, salesman and currency
							// symbol keep the last invoice's values.
							dblOCTotal=dblOCTotal+System.Convert.ToDouble(dr2["dblOC"]);
							dblExpensesTotal=dblExpensesTotal+System.Convert.ToDouble(dr2["dblExpense"]);
							dblDiscountTotal=dblDiscountTotal+System.Convert.ToDouble(dr2["dblDiscount"]);
							dblTaxTotal=dblTaxTotal+System.Convert.ToDouble(dr2["dblTax"]);
							dblExchangeRate=Convert.ToDouble(dr2["dblExchangeRate"]);
							sSalesman = dr2["strSalesman"].ToString();
							sCurrencySymbol=dr2["sSymbol"].ToString();
							if(!string.IsNullOrEmpty(dr2["lngSECID"].ToString()))
							{
								iSECID=Convert.ToInt32(dr2["lngSECID"]);
							}

							//Add this to the local dataset
							for (int i = 0; i < dr2.FieldCount; i++)
							{
								if(dr2.GetName(i)=="strShipTo")
								{
									tblRow[i]=AddressBlocks.getCustomerAddress(sShipTo, dbConn, "SB", "");
								}
								else
								{
									tblRow[i]=dr2.GetValue(i);
								}
							}
							// Amount paid per member invoice, 0 when none is recorded.
							tblRow["dblAmountPaid"] = db.getDataField2(string.Format("SELECT (select COALESCE(SUM(dblAmount), 0)) AS dblAmountPaid FROM tblInvoicePayments WHERE strInvoiceNumber = '{0}'", strInvoiceNumber));
							ds.tblInvoice.AddtblInvoiceRow(tblRow);
						}
						dr2.Close();

						//Invoice Line Items
						bool laborRow = false, travelRow = false;
						sSQL="SELECT tblInvoiceLineItem.lngLineNumber, tblInvoiceLineItem.strInvoiceNumber, tblInvoiceLineItem.strItemNumber, tblInvoiceLineItemDetail.dblQuantity, tblInvoiceLineItem.dblQuantityOrdered, tblInvoiceLineItem.strUnit, tblInvoiceLineItemDetail.strSerialNumber, tblInvoiceLineItem.dblQS, tblInvoiceLineItem.strDescription, tblInvoiceLineItem.dblDiscount, tblInvoiceLineItemDetail.dblPrice, tblInvoiceLineItemDetail.dblPriceConverted, tblInvoiceLineItem.dblTax, tblInvoiceLineItem.ysnContract, tblInvoiceLineItemDetail.strWarehouseID, tblInvoiceLineItem.ysnShowAmount, tblInvoiceLineItem.ysnSerialized,  tblInvoiceLineItem.iLineType ";
						sSQL+="FROM tblInvoiceLineItem LEFT JOIN tblInvoiceLineItemDetail ON tblInvoiceLineItem.lngLineNumber = tblInvoiceLineItemDetail.lngLineNumber ";
						sSQL+=string.Format("WHERE (((tblInvoiceLineItem.strInvoiceNumber)='{0}')) ORDER BY tblInvoiceLineItem.lngLineNumber", strInvoiceNumber);
						dr2=db.getDataReader(dbComm, sSQL);
						while(dr2.Read())
						{
							// Same labor and travel detection as in doXML.
							laborRow = dr2["strDescription"].ToString().Contains("Total Labor :") || dr2["strDescription"].ToString().Contains("Total Labor Used on this call :") || dr2["iLineType"].ToString().Equals("1") ? true : false;
							travelRow = dr2["strDescription"].ToString().Contains("Total Travel :") || dr2["strDescription"].ToString().Contains("Total Travel Used on this call :") || dr2["iLineType"].ToString().Equals("2") ? true : false;
							// Parts and facility fees
							DataSetConsolidateInvoice.tblInvoiceLineItemRow tblRow;
							tblRow=ds.tblInvoiceLineItem.NewtblInvoiceLineItemRow();
							if(!string.IsNullOrEmpty(dr2["strItemNumber"].ToString()))
							{
								// Lines with an item number add converted price × quantity
								// ordered, e.g. 12.50 × 4 = 50.00; labor and travel add only their
								// converted price. All three sums run before the hide rules, so
								// hidden lines still count in the summary.
								dblInvoiceQTotal+=Convert.ToDouble(dr2["dblPriceConverted"])*Convert.ToDouble(dr2["dblQuantityOrdered"]);
							}
							if(laborRow)
							{
								dblLaborTotal+=Convert.ToDouble(dr2["dblPriceConverted"]);
							}
							if(travelRow)
							{
								dblTravelTotal+=Convert.ToDouble(dr2["dblPriceConverted"]);
							}
							// Same first-match hide rules as in doXML; dropped lines get no row.
							if (ysnHideLaborTf && travelRow) { }
							else if(ysnHideLaborTf && laborRow) { }
							else if(ysnHideLaborTfZero && travelRow && Convert.ToDouble(dr2["dblPriceConverted"]) == 0) { }
							else if(ysnHideLaborTfZero && laborRow && Convert.ToDouble(dr2["dblPriceConverted"]) == 0) { }
							else
							{
								for (int i = 0; i < dr2.FieldCount; i++)
								{
									// Serialized lines get dblQS 1; the test compares the text
									// 'True'.
									if(dr2.GetName(i)=="dblQS" && dr2["ysnSerialized"].ToString() == "True")
									{
										tblRow[i]=1;
									}
									else if(ysnHidePartsText && dr2.GetName(i)=="strDescription" && dr2["strDescription"].ToString().Contains("Parts Used at this Service Call"))
									{		
										tblRow[i]=dr2["strDescription"].ToString().Replace("Parts Used at this Service Call\r\n", "");
									}
									else if(dr2.GetName(i) == "iLineType") { }
									else
									{
										tblRow[i]=dr2.GetValue(i);
									}
								}
								tblRow["strCurrencySymbol"]=sCurrencySymbol;
								tblRow["LineType"] = laborRow ? "Labor" : travelRow ? "Travel" : "Other";
								ds.tblInvoiceLineItem.AddtblInvoiceLineItemRow(tblRow);
							}
						}
						dr2.Close();

						//Discounts
						sSQL="SELECT tblInvoiceLineItemDiscount.strDescription, tblInvoiceLineItemDiscount.dblRate, tblInvoiceLineItemDiscount.dblAmount ";
						sSQL+=string.Format("FROM tblInvoiceLineItem INNER JOIN tblInvoiceLineItemDiscount ON tblInvoiceLineItem.lngLineNumber = tblInvoiceLineItemDiscount.lngLineNumber WHERE (((tblInvoiceLineItem.strInvoiceNumber)='{0}'))", strInvoiceNumber);
						dr2=db.getDataReader(dbComm,sSQL);
						while(dr2.Read())
						{
							DataSetConsolidateInvoice.tblDiscountRow tblRow;
							tblRow=ds.tblDiscount.NewtblDiscountRow();
							for (int i = 0; i < dr2.FieldCount; i++)
							{
								tblRow[i]=dr2.GetValue(i);
								// The discount query returns three columns, so zInt ends at 2.
								zInt=i;
							}
							tblRow["dblExchangeRate"]=dblExchangeRate;
							tblRow["strCurrencySymbol"]=sCurrencySymbol;
							// The invoice number goes to index zInt+2, which is 4 here; the typed
							// table must keep its invoice column at that position.
							tblRow[zInt+2]=strInvoiceNumber;
							ds.tblDiscount.AddtblDiscountRow(tblRow);
						}
						zInt=0;
						dr2.Close();

						//Other Charges
						sSQL=string.Format("SELECT tblInvoiceOC.dblAmount, tblInvoiceOC.strDescription, tblInvoiceOC.dblPriceConverted FROM tblInvoiceOC WHERE (((tblInvoiceOC.strInvoiceNumber)='{0}'))", strInvoiceNumber);
						dr2=db.getDataReader(dbComm,sSQL);
						while(dr2.Read())
						{
							DataSetConsolidateInvoice.tblOtherChargesRow tblRow;
							tblRow=ds.tblOtherCharges.NewtblOtherChargesRow();
							for (int i = 0; i < dr2.FieldCount; i++)
							{
								tblRow[i]=dr2.GetValue(i);
								zInt=i;
							}
							// Three copied columns, so the invoice number lands at index 3, right
							// after them.
							tblRow[zInt+1]=strInvoiceNumber;
							tblRow["strCurrencySymbol"]=sCurrencySymbol;
							ds.tblOtherCharges.AddtblOtherChargesRow(tblRow);
						}
						zInt=0;
						dr2.Close();

						//Expenses
						sSQL="SELECT tblExpenseTypes.strName, tblInvoiceExpenses.strDescription, tblInvoiceExpenses.dblCost, tblInvoiceExpenses.dblPrice, tblInvoiceExpenses.dblTax, tblInvoiceExpenses.lngTaxCategoryID, tblInvoiceExpenses.ysnContract, tblInvoiceExpenses.lngExpenseTypeID, tblInvoiceExpenses.dblPriceConverted, tblInvoiceExpenses.dQuantity, tblInvoiceExpenses.dRetailPrice ";
						sSQL+="FROM tblInvoiceExpenses INNER JOIN tblExpenseTypes ON tblInvoiceExpenses.lngExpenseTypeID = tblExpenseTypes.lngExpenseTypeID ";
						sSQL+=string.Format("WHERE (((tblInvoiceExpenses.strInvoiceNumber)='{0}'))", strInvoiceNumber);
						dr2=db.getDataReader(dbComm,sSQL);
						while(dr2.Read())
						{
							DataSetConsolidateInvoice.tblExpensesRow tblRow;
							tblRow=ds.tblExpenses.NewtblExpensesRow();
							for (int i = 0; i < dr2.FieldCount; i++)
							{
								tblRow[i]=dr2.GetValue(i);
								zInt=i;
							}
							// Eleven copied columns (0–10), so the invoice number goes to index
							// 11.
							tblRow[zInt+1]=strInvoiceNumber;
							tblRow["strCurrencySymbol"]=sCurrencySymbol;
							ds.tblExpenses.AddtblExpensesRow(tblRow);
						}
						zInt=0;
						dr2.Close();

						//TASK INFO
						string tNumber="";
						// Access needs & and IIf with IsNull and adds DISTINCTROW; other back ends
						// use + and CASE.
						if (db.iDatabaseType == (int)DBConnectionType.Access)
						{
							sSQL = "SELECT DISTINCTROW tblServiceTask.strServiceTaskNumber AS TaskNumber, [tblServiceTaskType].[strDescription] & '--' & [tblServiceTask].[memDescription] AS TaskDescription, tblServiceTask.memWorkPerformed AS WorkPerformed, tblServiceTask.ysnPMPerformed AS PMDone, tblServiceTaskType.strDescription AS ServiceType, tblServiceEquipment.strSerialNumber AS SerialNo, tblServiceEquipment.strDescription AS SUDescription, tblServiceRequest.dtmServiceRequestStartDate AS RequestDate, tblServiceTask.dtmServiceTaskEndDate AS ServiceDate, IIf(IsNull([strModelClass]),'',[strModelClass] & '/' & [strModelNumber]) AS ModelNo, tblServiceRequest.strSalesOrderNumber AS ReqSO, tblServiceTask.lngSECID, tblServiceTask.strLabourRateID, tblServiceTask.intLabourIncludedFlag ";
						}
						else
						{
							sSQL = "SELECT tblServiceTask.strServiceTaskNumber AS TaskNumber, [tblServiceTaskType].[strDescription] + '--' + [tblServiceTask].[memDescription] AS TaskDescription, tblServiceTask.memWorkPerformed AS WorkPerformed, tblServiceTask.ysnPMPerformed AS PMDone, tblServiceTaskType.strDescription AS ServiceType, tblServiceEquipment.strSerialNumber AS SerialNo, tblServiceEquipment.strDescription AS SUDescription, tblServiceRequest.dtmServiceRequestStartDate AS RequestDate, tblServiceTask.dtmServiceTaskEndDate AS ServiceDate, CASE WHEN ([strModelClass] = null) Then '' else ([strModelClass] + '/' + [strModelNumber]) end AS ModelNo, tblServiceRequest.strSalesOrderNumber AS ReqSO, tblServiceTask.lngSECID, tblServiceTask.strLabourRateID, tblServiceTask.intLabourIncludedFlag ";
						}
						sSQL += "FROM tblInvoice INNER JOIN ((tblMCMN RIGHT JOIN tblServiceEquipment ON tblMCMN.lngMCMNID = tblServiceEquipment.lngMCMNID) RIGHT JOIN (tblServiceTaskType INNER JOIN ((tblRequester RIGHT JOIN tblServiceRequest ON tblRequester.RequesterID = tblServiceRequest.lngRequesterID) INNER JOIN tblServiceTask ON tblServiceRequest.lngServiceRequestID = tblServiceTask.lngServiceRequestID) ON tblServiceTaskType.lngServiceTaskTypeID = tblServiceTask.lngServiceTaskTypeID) ON tblServiceEquipment.lngSEID = tblServiceTask.lngSEID) ON tblInvoice.strInvoiceNumber = tblServiceTask.strInvoiceNumber ";
						sSQL+=string.Format("WHERE (((tblInvoice.strInvoiceNumber)='{0}'))", strInvoiceNumber);
						dr2=db.getDataReader(dbComm,sSQL);
						while(dr2.Read())
						{
							// Ends as the last task of this invoice; only that task gets
							// technicians below.
							tNumber=dr2["TaskNumber"].ToString();
							DataSetConsolidateInvoice.tblTaskRow tblRow;
							tblRow=ds.tblTask.NewtblTaskRow();
							for (int i = 0; i < dr2.FieldCount; i++)
							{
								tblRow[i]=dr2.GetValue(i);
								zInt=i;
							}
							// Invoice number placed right after the copied columns.
							tblRow[zInt+1]=strInvoiceNumber;
							ds.tblTask.AddtblTaskRow(tblRow);
						}
						zInt=0;
						dr2.Close();
								
						string techID="", techList="";
						// Technicians are found through the task number, not the task ID.
						sSQL=string.Format("SELECT tblProviders.ProviderID, tblProviders.ProviderName FROM tblServiceTaskTech INNER JOIN            tblProviders ON tblServiceTaskTech.strProviderID = tblProviders.ProviderID INNER JOIN tblServiceTask ON tblServiceTaskTech.lngServiceTaskID = tblServiceTask.lngServiceTaskID WHERE(tblServiceTask.strServiceTaskNumber = '{0}')", tNumber);
						dr2=db.getDataReader(dbComm,sSQL);
						while(dr2.Read())
						{
							techID+=string.Format("{0}, ", dr2["ProviderID"].ToString());
							techList+=string.Format("{0}, ", dr2["ProviderName"].ToString());
						}
						dr2.Close();
						if(!string.IsNullOrEmpty(techID))
						{
							// Apostrophes are doubled because the number goes into a
							// DataTable.Select filter literal; only the first matching task row is
							// updated.
							tNumber = tNumber.Replace("'","''");
							DataRow[] drs = ds.tblTask.Select(string.Format("TaskNumber='{0}'", tNumber));
							if(drs.Length!=0)
							{
								drs[0].SetField("TechID", techID.Substring(0, techID.Length-2));
								drs[0].SetField("TechName", techList.Substring(0, techList.Length-2));
							}
						}

						//TAX DETAILS
						sSQL=string.Format("SELECT tblInvoiceTaxDetail.strTaxName, tblInvoiceTaxDetail.dblTaxRate, tblInvoiceTaxDetail.dblTax FROM tblInvoiceTaxDetail WHERE (((tblInvoiceTaxDetail.strInvoiceNumber)='{0}'))", strInvoiceNumber);
						dr2=db.getDataReader(dbComm,sSQL);
						while(dr2.Read())
						{
							DataSetConsolidateInvoice.tblTaxRow tblRow;
							tblRow=ds.tblTax.NewtblTaxRow();
							for (int i = 0; i < dr2.FieldCount; i++)
							{
								tblRow[i]=dr2.GetValue(i);
								zInt=i;
							}
							tblRow["dblExchangeRate"]=dblExchangeRate;
							tblRow["strCurrencySymbol"]=sCurrencySymbol;
							// Each tax section copies three columns and puts the invoice number at
							// index 4, as for discounts.
							tblRow[zInt+2]=strInvoiceNumber;
							ds.tblTax.AddtblTaxRow(tblRow);
						}
						zInt=0;
						dr2.Close();
							
						//LINE ITEM TAX DETAILS
						sSQL="SELECT tblInvoiceLineItemTaxDetail.strTaxName, tblInvoiceLineItemTaxDetail.dblTaxRate, tblInvoiceLineItemTaxDetail.dblTax ";
						sSQL+="FROM tblInvoiceLineItem INNER JOIN tblInvoiceLineItemTaxDetail ON tblInvoiceLineItem.lngLineNumber = tblInvoiceLineItemTaxDetail.lngLineNumber ";
						sSQL+=string.Format("WHERE (((tblInvoiceLineItem.strInvoiceNumber)='{0}'))", strInvoiceNumber);
						dr2=db.getDataReader(dbComm,sSQL);
						while(dr2.Read())
						{
							DataSetConsolidateInvoice.tblTaxRow tblRow;
							tblRow=ds.tblTax.NewtblTaxRow();
							for (int i = 0; i < dr2.FieldCount; i++)
							{
								tblRow[i]=dr2.GetValue(i);
								zInt=i;
							}
							tblRow["dblExchangeRate"]=dblExchangeRate;
							tblRow["strCurrencySymbol"]=sCurrencySymbol;
							tblRow[zInt+2]=strInvoiceNumber;
							ds.tblTax.AddtblTaxRow(tblRow);
						}
						zInt=0;
						dr2.Close();
						
						//TAX DETAILS FOR EXPENSE ITEMS
						sSQL="SELECT tblInvoiceExpTaxDetail.strTaxName, tblInvoiceExpTaxDetail.dblTaxRate, tblInvoiceExpTaxDetail.dblTax ";
						sSQL+="FROM tblInvoiceExpenses INNER JOIN tblInvoiceExpTaxDetail ON tblInvoiceExpenses.lngExpID = tblInvoiceExpTaxDetail.lngExpID ";
						sSQL+=string.Format("WHERE (((tblInvoiceExpenses.strInvoiceNumber)='{0}'))", strInvoiceNumber);
						dr2=db.getDataReader(dbComm,sSQL);
						while(dr2.Read())
						{
							DataSetConsolidateInvoice.tblTaxRow tblRow;
							tblRow=ds.tblTax.NewtblTaxRow();
							for (int i = 0; i < dr2.FieldCount; i++)
							{
								tblRow[i]=dr2.GetValue(i);
								zInt=i;
							}
							tblRow["dblExchangeRate"]=dblExchangeRate;
							tblRow["strCurrencySymbol"]=sCurrencySymbol;
							tblRow[zInt+2]=strInvoiceNumber;
							ds.tblTax.AddtblTaxRow(tblRow);
						}
						zInt=0;
						dr2.Close();

						//TAX DETAILS FOR OTHER CHARGE ITEMS
						sSQL="SELECT tblInvoiceOCTaxDetail.strTaxName, tblInvoiceOCTaxDetail.dblTaxRate, tblInvoiceOCTaxDetail.dblTax ";
						sSQL+="FROM tblInvoiceOC INNER JOIN tblInvoiceOCTaxDetail ON tblInvoiceOC.lngOCID = tblInvoiceOCTaxDetail.lngOCID ";
						sSQL+=string.Format("WHERE (((tblInvoiceOC.strInvoiceNumber)='{0}'))", strInvoiceNumber);
						dr2=db.getDataReader(dbComm,sSQL);
						while(dr2.Read())
						{
							DataSetConsolidateInvoice.tblTaxRow tblRow;
							tblRow=ds.tblTax.NewtblTaxRow();
							for (int i = 0; i < dr2.FieldCount; i++)
							{
								tblRow[i]=dr2.GetValue(i);
								zInt=i;
							}
							tblRow["dblExchangeRate"]=dblExchangeRate;
							tblRow["strCurrencySymbol"] = sCurrencySymbol;
							tblRow[zInt+2]=strInvoiceNumber;
							ds.tblTax.AddtblTaxRow(tblRow);
						}
						zInt=0;
						dr2.Close();
						if(!ysnIsBatch)
						{
							// One recipient pass per member invoice, appended to the open index
							// file.
							EmailRecipients.addRecipientsMultiple(271L, strConsolidateNumber, strBillTo, sShipTo, sSalesman, true);
						}
					}
					dr.Close();

					//CUSTOMER INFO
					sSQL="SELECT tblCustomers.CustomerID, tblCustomers.CompanyName, tblCustomers.TypeofCustomer, tblCustomers.Address1, tblCustomers.Address2, tblCustomers.City, tblCustomers.ZipCode, tblCustomers.Country, tblCustomers.strRegionID, tblCustomers.EMail, tblTaxGroups.GroupCode, tblCustomers.DiscountPercent, tblCustomers.Active, tblCustomers.Comments, tblCustomers.ysnCreditHold, tblCustomers.strHeldBy, tblCustomers.dtmHeldDate, tblPaymentTerms.PaymentTerm, tblCustomers.Phone, tblCustomers.Fax, tblCustomers.OtherPhone, tblCustomers.CreditLimit, tblCustomers.strAttention, tblCustomers.State, tblCustomers.strSalesperson, tblPaymentTypes.strMethod, tblCustomers.dtmStartDate, tblCustomers.strWebsite ";
					// Customer row for the last invoice's bill-to; the inner joins require payment
					// type, tax group and payment terms to exist, otherwise no row is added.
					sSQL+="FROM tblPaymentTerms INNER JOIN ((tblTaxGroups INNER JOIN (tblCustomers INNER JOIN tblPaymentTypes ON tblCustomers.lngPaymentTypeID = tblPaymentTypes.lngPaymentTypeID) ON tblTaxGroups.GroupID = tblCustomers.TaxGroupID) INNER JOIN tblInvoice ON tblCustomers.CustomerID = tblInvoice.strBillTo) ON tblPaymentTerms.PaymentTerm = tblCustomers.strDefaultPaymentTerm ";
					sSQL+=string.Format("WHERE (((tblInvoice.strInvoiceNumber)='{0}'))", strInvoiceNumber);
					dr2=db.getDataReader(dbComm,sSQL);
					while(dr2.Read())
					{
						DataSetConsolidateInvoice.tblCustomerRow tblRow;
						tblRow=ds.tblCustomer.NewtblCustomerRow();
						for (int i = 0; i < dr2.FieldCount; i++)
						{
							tblRow[i]=dr2.GetValue(i);
						}
						tblRow["sStateLong"]=db.getDataField2(string.Format("SELECT SPName FROM tblStateProvince WHERE Abbreviation='{0}'", dr2["State"].ToString()));
						ds.tblCustomer.AddtblCustomerRow(tblRow);
					}
					dr2.Close();

					//CUSTOM USER FIELDS
					if(sCustomerID.Contains("_MELMETO"))
					{
						// Adds the bill-to customer's Taxes user rows for reports whose function
						// name contains this suffix.
						UserScreens_melmeTo_Con(strBillTo, dbConn, ds);
					}

					// Final for total report
					//SELECT DAYS FROM PAYMENT TERMS INTO DueDate
					int podBill_BillingTermsID=Convert.ToInt32(db.getDataField2(string.Format("SELECT sngNumDays FROM tblPaymentTerms WHERE PaymentTerm ='{0}'", inPaymentTerms.Replace("'", "''"))));

					//PRINT ADDRESS
					DataSetConsolidateInvoice.tblMiscellaneousRow tblRowD=ds.tblMiscellaneous.NewtblMiscellaneousRow();
					// Consolidated address blocks use the 'SB' format key and no requester name.
					tblRowD[0]=AddressBlocks.getCustomerAddress(strBillTo, dbConn, "SB", "");
					tblRowD[1]=AddressBlocks.getCompanyAddress(dbComm);
					tblRowD[2]=Program.sCompanyName;
					tblRowD[3]=AddressBlocks.getLogoFilePath(dbComm);
					tblRowD[4] = db.getDataField(dbComm, "SELECT memBankingInfo FROM tblPreferences");
					ds.tblMiscellaneous.AddtblMiscellaneousRow(tblRowD);

					// Summary info
					DataSetConsolidateInvoice.tblConsolidateSummaryRow tblRowF=ds.tblConsolidateSummary.NewtblConsolidateSummaryRow();
					// Summary columns are set by position and must follow tblConsolidateSummary's
					// column order.
					tblRowF[0]=strConsolidateNumber; 
					tblRowF[1]=iCount;
					tblRowF[2]=dblLaborTotal;
					tblRowF[3]=dblTravelTotal;
					tblRowF[4]=dblInvoiceQTotal;
					tblRowF[5]=dblExpensesTotal;
					tblRowF[6]=dblOCTotal;
					tblRowF[7]=dblDiscountTotal;
					tblRowF[8]=dblTaxTotal;
					tblRowF[9]=inPaymentTerms;
					tblRowF[10]=memConsolidatedText;
					tblRowF[11]=sCurrencySymbol;
					tblRowF[12]=podBill_BillingTermsID;
					tblRowF[13]=the_date;
					tblRowF[14]=sCustomerPO;
					// Due date = consolidation date plus the payment-term days of the last
					// invoice's terms.
					tblRowF[15]=the_date.AddDays(podBill_BillingTermsID);
					ds.tblConsolidateSummary.AddtblConsolidateSummaryRow(tblRowF);

					if(!ysnIsBatch)
					{
						Program.WriteToFile("</DataSetEmailIndex>", Program.sSharedFileName + ".index");
						// Moves the finished e-mail index to the listening folder; it must follow
						// the closing tag written just above.
						File.Move(Program.sInstallDir + Program.sSharedFileName + ".index", Program.sListeningFolder + Program.sSharedFileName + ".index");
					}

					if(ds!=null)
					{
						// Same file write as doXML, replacing any earlier file of this name.
						FileStream fs = new FileStream(string.Format("{0}{1}.xml", Program.sListeningFolder+"\\", Program.sSharedFileName), System.IO.FileMode.Create);		
						ds.WriteXml(fs, XmlWriteMode.WriteSchema);
						fs.Close();
					}
					dbConn.Close();
					dbConn.Dispose();
					dbComm.Dispose();
					ds.Dispose();
				}
				catch(Exception ex)
				{
					// Logs the last SQL text assigned, which may not be the statement that failed.
					Program.WriteError(string.Format("InvoiceXML.doXMLConsolidated_SB{0}\r\n SQL = {1}", ex.Message, sSQL));
				}
			}
		}

		//PERIOD CONSOLIDATED INVOICE (PB)
		public static void doXMLConsolidated_PB(string sConsolidatedID, bool ysnIsBatch, bool ysnXMLDataset)
		{
			// Period counterpart of the volume consolidation: appends each member invoice's
			// header, meter line items, discounts, other charges, contract and taxes, sums
			// other-charge, discount and tax totals in the loop, and takes base and meter charge
			// totals with one SQL sum over the whole group.
			string sSQL="";
			string strBillTo="";
			string sShipTo="";
			int iCount=0;
			int zInt=0;

			// header block
			string strConsolidateNumber="", memConsolidatedText="", inPaymentTerms="", strInvoiceNumber="", sSalesman="";
			// Keeps its last non-empty lngSECID across invoices, so an invoice without one adds
			// the previous invoice's contract again.
			int iSECID=0;
			double MeterChargesTotalAmount=0;
			double BaseChargesTotalAmount=0;
			double OCTotal=0.0;
			double DiscountTotal=0;
			double dblTaxTotal=0.0;
			double dblExchangeRate=0.0;
			string sCurrencySymbol="";
			string sCustomerPO="";
			System.DateTime the_date=DateTime.MinValue;
			string sCustomerID="";

			if(ysnXMLDataset==false)
			{
				doDBConsolidated(sConsolidatedID, ysnIsBatch);
			}
			else
			{
				try
				{
					DataSetConsolidatePeriodInvoice ds= new DataSetConsolidatePeriodInvoice();
					var dbConn = new OleDbConnection(db.ConnectionString);
					dbConn.Open();
					OleDbCommand dbComm2 = new OleDbCommand();
					dbComm2.Connection = dbConn;
					OleDbCommand dbComm = new OleDbCommand();
					dbComm.Connection = dbConn;

					sCustomerID=db.getDataField(dbComm, string.Format("SELECT FunctionName FROM tblReport WHERE tblReport.sReportPath='{0}'", sqlText(Program.sReportName))).ToUpper();

					if(!ysnIsBatch)
					{
						Program.WriteToFile("<?xml version=\"1.0\" standalone=\"yes\"?>", Program.sSharedFileName + ".index");
						Program.WriteToFile("<DataSetEmailIndex xmlns=\"http://tempuri.org/DataSetEmailIndex.xsd\">", Program.sSharedFileName + ".index");
					}

					sSQL="SELECT tblInvoiceConsolidated.sCustomerPO, tblInvoiceConsolidated.dtmDate, tblInvoiceConsolidated.strConsolidateNumber, tblInvoiceConsolidated.memConsolidatedText, tblInvoiceConsolidatedDetail.strInvoiceNumber ";
					sSQL+="FROM tblInvoiceConsolidated INNER JOIN tblInvoiceConsolidatedDetail ON tblInvoiceConsolidated.lngConsolidateID = tblInvoiceConsolidatedDetail.lngConsolidateID ";
					// sConsolidatedID must parse as a long; each row is one member invoice.
					sSQL+=string.Format("WHERE (((tblInvoiceConsolidated.lngConsolidateID)={0}))", long.Parse(sConsolidatedID));
					OleDbDataReader dr=db.getDataReader(dbComm2,sSQL);
					OleDbDataReader dr2;
					while(dr.Read())
					{
						iCount++;
						strConsolidateNumber=dr["strConsolidateNumber"].ToString();
						strInvoiceNumber=dr["strInvoiceNumber"].ToString();
						memConsolidatedText=dr["memConsolidatedText"].ToString();
						sCustomerPO=dr["sCustomerPO"].ToString();
						if(!string.IsNullOrEmpty(dr["dtmDate"].ToString()))
						{
							the_date=Convert.ToDateTime(dr["dtmDate"].ToString());
						}

						//Get Invoice Totals
						db.getInvoice_FieldList();
						sSQL=string.Format("SELECT {0} ", db.tblInvoice_FieldList);
						sSQL+="FROM tblCurrency RIGHT JOIN tblInvoice ON tblCurrency.lngCurrencyID = tblInvoice.lngCurrencyID ";
						sSQL+=string.Format("WHERE (((tblInvoice.strInvoiceNumber)='{0}'))", strInvoiceNumber);
						dr2=db.getDataReader(dbComm,sSQL);
						
						while(dr2.Read())
						{
							DataSetConsolidatePeriodInvoice.tblInvoiceRow tblRow;
							tblRow=ds.tblInvoice.NewtblInvoiceRow();
							inPaymentTerms=dr2["strPaymentTerms"].ToString();
							strBillTo=dr2["strBillTo"].ToString();
							sShipTo=dr2["strShipTo"].ToString();
							if(!string.IsNullOrEmpty(dr2["lngSECID"].ToString()))
							{
								iSECID=Convert.ToInt32(dr2["lngSECID"]);
							}
							dblExchangeRate=Convert.ToDouble(dr2["dblExchangeRate"]);
							sSalesman=dr2["strSalesman"].ToString();
							sCurrencySymbol=dr2["sSymbol"].ToString();
							// Summed across invoices; exchange rate, salesman and symbol keep the
							// last invoice's values.
							OCTotal=OCTotal+System.Convert.ToDouble(dr2["dblOC"]);
							DiscountTotal=DiscountTotal+System.Convert.ToDouble(dr2["dblDiscount"]);
							dblTaxTotal=dblTaxTotal+System.Convert.ToDouble(dr2["dblTax"]);

							for (int i = 0; i < dr2.FieldCount; i++)
							{
								// strShipTo is replaced by the formatted ship-to block using the
								// 'PB' key.
								if(dr2.GetName(i)=="strShipTo")
									tblRow[i]=AddressBlocks.getCustomerAddress(sShipTo, dbConn, "PB", "");
								else
									tblRow[i]=dr2.GetValue(i);
							}
							tblRow["dblAmountPaid"] = db.getDataField2(string.Format("SELECT (select COALESCE(SUM(dblAmount), 0)) AS dblAmountPaid FROM tblInvoicePayments WHERE strInvoiceNumber = '{0}'", strInvoiceNumber));
							ds.tblInvoice.AddtblInvoiceRow(tblRow);
						}
						dr2.Close();

						//Invoice Line Items
						sSQL="SELECT tblInvoiceLineItem.lngLineNumber, tblInvoiceLineItem.strInvoiceNumber, tblInvoiceLineItem.strDescription, tblInvoiceLineItem.ysnShowAmount, tblInvoiceLineItem.dblDiscount, tblInvoiceLineItem.dblPrice, tblInvoiceLineItem.dblPriceConverted, tblInvoiceLineItem.dblTax, tblInvoiceLineItem.ysnShipToTax, tblInvoiceLineItem.lngSEID, tblInvoiceLineItem.lngLastBilledReading, tblInvoiceLineItem.dtmLastBilledReadingDate, tblInvoiceLineItem.lngCurrentReading, tblInvoiceLineItem.dtmCurrentReadingDate, tblInvoiceLineItem.lngUnusedClicks, tblInvoiceLineItem.lngClicksToBill, tblInvoiceLineItem.lngSEMID ";
						sSQL+="FROM tblInvoiceLineItem ";
						sSQL+=string.Format("WHERE (((tblInvoiceLineItem.strInvoiceNumber)='{0}')) ORDER BY tblInvoiceLineItem.lngLineNumber", strInvoiceNumber);
						dr2=db.getDataReader(dbComm,sSQL);
						while(dr2.Read())
						{
							DataSetConsolidatePeriodInvoice.tblInvoiceLineItemRow tblRow;
							tblRow=ds.tblInvoiceLineItem.NewtblInvoiceLineItemRow();
							for (int i = 0; i < dr2.FieldCount; i++)
							{
								tblRow[i]=dr2.GetValue(i);
							}
							tblRow["strCurrencySymbol"]=sCurrencySymbol;
							// For shown lines with a meter, the cost per click is the first
							// matching period-billing value, 0 when it cannot be converted, and
							// the meter name comes from the meter record.
							if(Convert.ToBoolean(dr2["ysnShowAmount"]) && !string.IsNullOrEmpty(dr2["lngSEMID"].ToString()))
							{
								try
								{
									tblRow["dblCostPerClick"]=Convert.ToDecimal(db.getDataField2(string.Format("SELECT TOP 1 dblCostPerClick FROM tblInvoicePeriodBillingDetails WHERE strInvoiceNumber='{0}' AND lngSEMID={1}", strInvoiceNumber, dr2["lngSEMID"])));
								}
								catch(Exception)
								{
									tblRow["dblCostPerClick"]=0;
								}
								tblRow["sMeterName"]=db.getDataField2(string.Format("SELECT strMeterName FROM tblServiceEquipmentMeter WHERE lngSEMID={0}", dr2["lngSEMID"]));
							}
							if(!string.IsNullOrEmpty(dr2["lngSEID"].ToString())) //Here we mark if the Service Equipment is Main or Secondary in the chain
							{
								// ysnChild true sets ysnMainEquipment false; other lines keep the
								// typed column's default.
								bool mainEquipment = Convert.ToBoolean(db.getDataField2(string.Format("SELECT ysnChild FROM tblServiceEquipment WHERE lngSEID={0}", dr2["lngSEID"].ToString())));
								if(mainEquipment)
								{
									tblRow["ysnMainEquipment"] = false;
								}
							}
							ds.tblInvoiceLineItem.AddtblInvoiceLineItemRow(tblRow);
						}
						dr2.Close();
						
						//Discounts
						sSQL="SELECT tblInvoiceLineItemDiscount.strDescription, tblInvoiceLineItemDiscount.dblRate, tblInvoiceLineItemDiscount.dblAmount ";
						sSQL+=string.Format("FROM tblInvoiceLineItem INNER JOIN tblInvoiceLineItemDiscount ON tblInvoiceLineItem.lngLineNumber = tblInvoiceLineItemDiscount.lngLineNumber WHERE (((tblInvoiceLineItem.strInvoiceNumber)='{0}'))", strInvoiceNumber);
						dr2=db.getDataReader(dbComm,sSQL);
						while(dr2.Read())
						{
							DataSetConsolidatePeriodInvoice.tblDiscountRow tblRow;
							tblRow=ds.tblDiscount.NewtblDiscountRow();
							for (int i = 0; i < dr2.FieldCount; i++)
							{
								tblRow[i]=dr2.GetValue(i);
								zInt=i;
							}
							tblRow["dblExchangeRate"]=dblExchangeRate;
							tblRow["strCurrencySymbol"]=sCurrencySymbol;
							tblRow[zInt+2]=strInvoiceNumber;
							ds.tblDiscount.AddtblDiscountRow(tblRow);
						}
						zInt=0;
						dr2.Close();

						//Other Charges
						sSQL=string.Format("SELECT tblInvoiceOC.dblAmount, tblInvoiceOC.strDescription, tblInvoiceOC.dblPriceConverted FROM tblInvoiceOC WHERE (((tblInvoiceOC.strInvoiceNumber)='{0}'))", strInvoiceNumber);
						dr2=db.getDataReader(dbComm,sSQL);
						while(dr2.Read())
						{
							DataSetConsolidatePeriodInvoice.tblOtherChargesRow tblRow;
							tblRow=ds.tblOtherCharges.NewtblOtherChargesRow();
							for (int i = 0; i < dr2.FieldCount; i++)
							{
								tblRow[i]=dr2.GetValue(i);
								zInt=i;
							}
							tblRow[zInt+1]=strInvoiceNumber;
							tblRow["strCurrencySymbol"]=sCurrencySymbol;
							ds.tblOtherCharges.AddtblOtherChargesRow(tblRow);
						}
						zInt=0;
						dr2.Close();

						// Added inside the invoice loop, so the same contract can appear once per
						// member invoice.
						if(iSECID != 0)	//grabbing the Contract details
						{
							sSQL="SELECT tblServiceEquipmentContract.lngSECID, tblServiceEquipmentContract.strContractID, tblServiceEquipmentContract.strDescription, tblServiceEquipmentContract.dtmStartDate, tblServiceEquipmentContract.dtmEndDate, tblServiceEquipmentContract.strContractTerm, tblServiceEquipmentContract.strBillingIntervalPeriod, tblServiceEquipmentContract.strBillingIntervalMeter ";
							sSQL+="FROM tblServiceEquipmentContract ";
							sSQL+=string.Format("WHERE (((tblServiceEquipmentContract.lngSECID)={0}))", iSECID);
							dr2=db.getDataReader(dbComm,sSQL);
							while(dr2.Read())
							{
								DataSetConsolidatePeriodInvoice.tblContractRow tblRow;
								tblRow=ds.tblContract.NewtblContractRow();
								for (int i = 0; i < dr2.FieldCount; i++)
								{
									tblRow[i]=dr2.GetValue(i);
								}
								ds.tblContract.AddtblContractRow(tblRow);
							}
							dr2.Close();
						}

						//TAX DETAILS
						sSQL=string.Format("SELECT tblInvoiceTaxDetail.strTaxName, tblInvoiceTaxDetail.dblTaxRate, tblInvoiceTaxDetail.dblTax FROM tblInvoiceTaxDetail WHERE (((tblInvoiceTaxDetail.strInvoiceNumber)='{0}'))", strInvoiceNumber);
						dr2=db.getDataReader(dbComm,sSQL);
						while(dr2.Read())
						{
							DataSetConsolidatePeriodInvoice.tblTaxRow tblRow;
							tblRow=ds.tblTax.NewtblTaxRow();
							for (int i = 0; i < dr2.FieldCount; i++)
							{
								tblRow[i]=dr2.GetValue(i);
								zInt=i;
							}
							tblRow["dblExchangeRate"]=dblExchangeRate;
							tblRow["strCurrencySymbol"]=sCurrencySymbol;
							tblRow[zInt+2]=strInvoiceNumber;
							ds.tblTax.AddtblTaxRow(tblRow);
						}
						zInt=0;
						dr2.Close();
							
						//LINE ITEM TAX DETAILS
						sSQL="SELECT tblInvoiceLineItemTaxDetail.strTaxName, tblInvoiceLineItemTaxDetail.dblTaxRate, tblInvoiceLineItemTaxDetail.dblTax ";
						sSQL+="FROM tblInvoiceLineItem INNER JOIN tblInvoiceLineItemTaxDetail ON tblInvoiceLineItem.lngLineNumber = tblInvoiceLineItemTaxDetail.lngLineNumber ";
						sSQL+=string.Format("WHERE (((tblInvoiceLineItem.strInvoiceNumber)='{0}'))", strInvoiceNumber);
						dr2=db.getDataReader(dbComm,sSQL);
						while(dr2.Read())
						{
							DataSetConsolidatePeriodInvoice.tblTaxRow tblRow;
							tblRow=ds.tblTax.NewtblTaxRow();
							for (int i = 0; i < dr2.FieldCount; i++)
							{
								tblRow[i]=dr2.GetValue(i);
								zInt=i;
							}
							tblRow["dblExchangeRate"]=dblExchangeRate;
							tblRow["strCurrencySymbol"]=sCurrencySymbol;
							tblRow[zInt+2]=strInvoiceNumber;
							ds.tblTax.AddtblTaxRow(tblRow);
						}
						zInt=0;
						dr2.Close();
						
						//TAX DETAILS FOR OTHER CHARGE ITEMS
						sSQL="SELECT tblInvoiceOCTaxDetail.strTaxName, tblInvoiceOCTaxDetail.dblTaxRate, tblInvoiceOCTaxDetail.dblTax ";
						sSQL+="FROM tblInvoiceOC INNER JOIN tblInvoiceOCTaxDetail ON tblInvoiceOC.lngOCID = tblInvoiceOCTaxDetail.lngOCID ";
						sSQL+=string.Format("WHERE (((tblInvoiceOC.strInvoiceNumber)='{0}'))", strInvoiceNumber);
						dr2=db.getDataReader(dbComm,sSQL);
						while(dr2.Read())
						{
							DataSetConsolidatePeriodInvoice.tblTaxRow tblRow;
							tblRow=ds.tblTax.NewtblTaxRow();
							for (int i = 0; i < dr2.FieldCount; i++)
							{
								tblRow[i]=dr2.GetValue(i);
								zInt=i;
							}
							tblRow["dblExchangeRate"]=dblExchangeRate;
							tblRow["strCurrencySymbol"] = sCurrencySymbol;
							tblRow[zInt+2]=strInvoiceNumber;
							ds.tblTax.AddtblTaxRow(tblRow);
						}
						zInt=0;
						dr2.Close();
						// Outside batch mode, recipients for this invoice are appended to the open
						// index file.
						if(!ysnIsBatch)
						{
							EmailRecipients.addRecipientsMultiple(271L, strConsolidateNumber, strBillTo, sShipTo, sSalesman, true);
						}
					}
					dr.Close();

					//CUSTOMER INFO
					sSQL="SELECT tblCustomers.CustomerID, tblCustomers.CompanyName, tblCustomers.TypeofCustomer, tblCustomers.Address1, tblCustomers.Address2, tblCustomers.City, tblCustomers.ZipCode, tblCustomers.Country, tblCustomers.strRegionID, tblCustomers.EMail, tblTaxGroups.GroupCode, tblCustomers.DiscountPercent, tblCustomers.Active, tblCustomers.Comments, tblCustomers.ysnCreditHold, tblCustomers.strHeldBy, tblCustomers.dtmHeldDate, tblPaymentTerms.PaymentTerm, tblCustomers.Phone, tblCustomers.Fax, tblCustomers.OtherPhone, tblCustomers.CreditLimit, tblCustomers.strAttention, tblCustomers.State, tblCustomers.strSalesperson, tblPaymentTypes.strMethod, tblCustomers.dtmStartDate, tblCustomers.strWebsite ";
					sSQL+="FROM tblPaymentTerms INNER JOIN ((tblTaxGroups INNER JOIN (tblCustomers INNER JOIN tblPaymentTypes ON tblCustomers.lngPaymentTypeID = tblPaymentTypes.lngPaymentTypeID) ON tblTaxGroups.GroupID = tblCustomers.TaxGroupID) INNER JOIN tblInvoice ON tblCustomers.CustomerID = tblInvoice.strBillTo) ON tblPaymentTerms.PaymentTerm = tblCustomers.strDefaultPaymentTerm ";
					// Customer row for the last invoice's bill-to; the inner joins drop it when
					// payment type, tax group or terms are missing.
					sSQL+=string.Format("WHERE (((tblInvoice.strInvoiceNumber)='{0}'))", strInvoiceNumber);
					dr2=db.getDataReader(dbComm,sSQL);
					while(dr2.Read())
					{
						DataSetConsolidatePeriodInvoice.tblCustomerRow tblRow;
						tblRow=ds.tblCustomer.NewtblCustomerRow();
						for (int i = 0; i < dr2.FieldCount; i++)
						{
							tblRow[i]=dr2.GetValue(i);
						}
						tblRow["sStateLong"]=db.getDataField2(string.Format("SELECT SPName FROM tblStateProvince WHERE Abbreviation='{0}'", dr2["State"].ToString()));
						
						ds.tblCustomer.AddtblCustomerRow(tblRow);
					}
					dr2.Close();
						
					//CUSTOM USER FIELDS
					if(sCustomerID.Contains("_MELMETO"))
					{
						UserScreens_melmeTo_PBCon(strBillTo, dbConn, ds);
					}

					// Final for total report
					//SELECT DAYS FROM PAYMENT TERMS INTO DueDate
					int podBill_BillingTermsID=Convert.ToInt32(db.getDataField2(string.Format("SELECT sngNumDays FROM tblPaymentTerms WHERE PaymentTerm ='{0}'", inPaymentTerms.Replace("'", "''"))));

					//PRINT ADDRESS
					DataSetConsolidatePeriodInvoice.tblMiscellaneousRow tblRowD=ds.tblMiscellaneous.NewtblMiscellaneousRow();
					tblRowD[0]=AddressBlocks.getCustomerAddress(strBillTo, dbConn, "PB", "");
					tblRowD[1]=AddressBlocks.getCompanyAddress(dbComm);
					tblRowD[2]=Program.sCompanyName;
					tblRowD[3]=AddressBlocks.getLogoFilePath(dbComm);
					tblRowD[4] = db.getDataField(dbComm, "SELECT memBankingInfo FROM tblPreferences");
					ds.tblMiscellaneous.AddtblMiscellaneousRow(tblRowD);

					// periodchargetotal
					BaseChargesTotalAmount=System.Convert.ToDouble(db.getDataField2("SELECT SUM(dblPeriodCharge) FROM tblInvoicePeriodBillingDetails WHERE strInvoiceNumber IN (SELECT strInvoiceNumber FROM tblInvoiceConsolidatedDetail WHERE lngConsolidateID=" + long.Parse(sConsolidatedID) + ") "));
					// metertotalcharges
					MeterChargesTotalAmount=System.Convert.ToDouble(db.getDataField2("SELECT SUM(dblMeterCharge) FROM tblInvoicePeriodBillingDetails WHERE strInvoiceNumber IN (SELECT strInvoiceNumber FROM tblInvoiceConsolidatedDetail WHERE lngConsolidateID=" + long.Parse(sConsolidatedID) + ") "));

					// Summary info
					DataSetConsolidatePeriodInvoice.tblConsolidateSummaryRow tblRowF=ds.tblConsolidateSummary.NewtblConsolidateSummaryRow();
					tblRowF[0]=strConsolidateNumber; 
					tblRowF[1]=iCount;
					// Meter and base charge totals were summed in SQL over every invoice of the
					// consolidation via the IN subquery, not over the rows loaded above.
					tblRowF[2]=MeterChargesTotalAmount;
					tblRowF[3]=BaseChargesTotalAmount;
					tblRowF[4]=OCTotal;
					tblRowF[5]=DiscountTotal;
					tblRowF[6]=dblTaxTotal;
					tblRowF[7]=inPaymentTerms;
					tblRowF[8]=memConsolidatedText;
					tblRowF[9]=sCurrencySymbol;
					tblRowF[10]=podBill_BillingTermsID;
					tblRowF[11]=the_date;
					tblRowF[12]=sCustomerPO;
					// Due date = consolidation date plus the last invoice's payment-term days.
					tblRowF[13]=the_date.AddDays(podBill_BillingTermsID);
					ds.tblConsolidateSummary.AddtblConsolidateSummaryRow(tblRowF);

					if(!ysnIsBatch)
					{
						Program.WriteToFile("</DataSetEmailIndex>", Program.sSharedFileName + ".index");
						File.Move(Program.sInstallDir + Program.sSharedFileName + ".index", Program.sListeningFolder + Program.sSharedFileName + ".index");
					}

					if(ds!=null)
					{
						FileStream fs = new FileStream(string.Format("{0}{1}.xml", Program.sListeningFolder+"\\", Program.sSharedFileName), System.IO.FileMode.Create);		
						ds.WriteXml(fs, XmlWriteMode.WriteSchema);
						fs.Close();
					}
					dbConn.Close();
					dbConn.Dispose();
					dbComm.Dispose();
					ds.Dispose();
				}
				catch(Exception err)
				{
					// Logs the last SQL text assigned, which may not be the statement that failed.
					Program.WriteError(string.Format("InvoiceXML.doXMLConsolidated_PB{0}\r\n SQL = {1}", err.Message, sSQL));
				}
			}
		}

		// Email recipients only, for reports without an XML dataset
		public static void doDB(string sInvoiceNumber, bool ysnIsBatch)
		{
			// Outside batch mode, registers the invoice's bill-to, ship-to and salesman recipients
			// and moves the index file to the listening folder; in batch mode it does nothing.
			string strBillTo="";
			string sShipTo="";
			string sSQL="";
			string sSalesman="";
			if(!ysnIsBatch)
			{
				var dbConn = new OleDbConnection(db.ConnectionString);
				dbConn.Open();
				OleDbCommand dbComm = new OleDbCommand();
				dbComm.Connection = dbConn;

				OleDbDataReader dr=null;
				sSQL=string.Format("SELECT tblInvoice.strBillTo, tblInvoice.strShipTo, tblInvoice.strSalesman FROM tblInvoice WHERE (((tblInvoice.strInvoiceNumber)='{0}'))", sqlText(sInvoiceNumber));
				dr=db.getDataReader(dbComm,sSQL);
				dr.Read();
				// HasRows decides after Read, so an unknown invoice number registers nobody and
				// leaves the index file where it is.
				if(dr.HasRows)
				{
					strBillTo=dr["strBillTo"].ToString();
					sShipTo=dr["strShipTo"].ToString();
					sSalesman=dr["strSalesman"].ToString();
					EmailRecipients.addRecipients(271L, "INV", sInvoiceNumber, strBillTo, sShipTo, sSalesman, true);
					File.Move(Program.sInstallDir + Program.sSharedFileName + ".index", Program.sListeningFolder + Program.sSharedFileName + ".index");
				}
				dr.Close();
				dr.Dispose();
				dbComm.Dispose();
				dbConn.Dispose();
			}
		}

		// Email recipients only, for consolidated reports without an XML dataset
		public static void doDBConsolidated(string sConsolidatedID, bool ysnIsBatch)
		{
			// Outside batch mode, writes the index header, adds recipients for each invoice with
			// this lngConsolidateID, closes the index and moves it; in batch mode it does nothing.
			string strBillTo="";
			string sShipTo="";
			string sSQL="";
			string sSalesman="";
			if(!ysnIsBatch)
			{
				var dbConn = new OleDbConnection(db.ConnectionString);
				dbConn.Open();
				OleDbCommand dbComm = new OleDbCommand();
				dbComm.Connection = dbConn;

				OleDbDataReader dr=null;
				Program.WriteToFile("<?xml version=\"1.0\" standalone=\"yes\"?>", Program.sSharedFileName + ".index");
				Program.WriteToFile("<DataSetEmailIndex xmlns=\"http://tempuri.org/DataSetEmailIndex.xsd\">", Program.sSharedFileName + ".index");
				// Reads tblInvoice.lngConsolidateID directly, while the XML builders go through
				// tblInvoiceConsolidatedDetail.
				sSQL=string.Format("SELECT tblInvoice.strBillTo, tblInvoice.strShipTo, tblInvoice.strSalesman FROM tblInvoice WHERE (((tblInvoice.lngConsolidateID)={0}))", long.Parse(sConsolidatedID));
				dr=db.getDataReader(dbComm,sSQL);
				while(dr.Read())
				{
					strBillTo=dr["strBillTo"].ToString();
					sShipTo=dr["strShipTo"].ToString();
					sSalesman=dr["strSalesman"].ToString();
					// The consolidation ID is passed as the document number for each invoice.
					EmailRecipients.addRecipientsMultiple(271L, sConsolidatedID, strBillTo, sShipTo, sSalesman, true);
				}
				Program.WriteToFile("</DataSetEmailIndex>", Program.sSharedFileName + ".index");
				File.Move(string.Format("{0}{1}.index", Program.sInstallDir, Program.sSharedFileName), string.Format("{0}{1}.index", Program.sListeningFolder, Program.sSharedFileName));
				dr.Close();
				dr.Dispose();
				dbComm.Dispose();
				dbConn.Dispose();
			}
		}

		/// <summary>
		/// replaces item number description.
		/// special build to get field values from
		/// user tables, no field names
		/// </summary>
		/// <param name="sItemNumber">
		/// item number with listed fields
		/// </param>
		/// <param name="dbConn">
		/// connection
		/// </param>
		/// <returns></returns>
		/// <example>FormatDesc_VelviFen("B/W Copies", dbConn, sInvoiceID, ref lBilledReading, ref dRate)</example>
		private static string FormatDesc_VelviFen(string sItemNumber, OleDbConnection dbConn, string sInvoiceID, ref long lBilledReading, ref double dRate)
		{
			// Finds the user table registered for the item number, reads its row for the invoice,
			// then reads start and end dates from the 'Contract Dates' table. Returns '' when no
			// table is registered or on any error; the ref values then keep whatever was set
			// before the failure.
			try
			{
				string sSQL="";
				OleDbCommand dbComm;
				OleDbDataReader dr;

                dbComm = new OleDbCommand();
				dbComm.Connection = dbConn;

				string Meter_Start="";
				string Meter_End="";
				string sSQL2="";
				string Start_Date="";
				string End_Date="";
			
				// GET M. BILLING TABLE BASED ON ITEM NUMBER IN USER TABLE WITH PREFIX OF INVSI
				sSQL=db.getDataField(dbComm, string.Format("SELECT strTableName FROM tblUserTables WHERE strCategory='INVSI' AND strDescription ='{0}'", sItemNumber));
				if(!string.IsNullOrEmpty(sSQL))
				{
					// Table names come from tblUserTables and go into the SQL as they are; only
					// the key is escaped.
					sSQL2 = string.Format("SELECT * FROM {0} WHERE strPrimaryKey = '{1}'",sSQL, sqlText(sInvoiceID));
					dr=db.getDataReader(dbComm,sSQL2);
					if(dr.Read())
					{
						// Field1 and Field2 are start and end meter readings, e.g. 10500 and 12000
						// bill 1500 copies at the Field3 rate; non-numeric readings make ToInt64
						// throw and the method return ''.
						Meter_Start=dr["Field1"].ToString();
						Meter_End=dr["Field2"].ToString();
						dRate=Convert.ToDouble(dr["Field3"]);
					
						//bill for quantity
						lBilledReading=Convert.ToInt64(Meter_End)-Convert.ToInt64(Meter_Start);
					}
					dr.Close();

					//Switch to next item number schema to get contract start and end dates
					sSQL=db.getDataField(dbComm, "SELECT strTableName FROM tblUserTables WHERE strCategory='INVSI' AND strDescription ='Contract Dates'");
					if(!string.IsNullOrEmpty(sSQL))
					{
						sSQL2 = string.Format("SELECT * FROM {0} WHERE strPrimaryKey = '{1}'",sSQL, sqlText(sInvoiceID));
						dr=db.getDataReader(dbComm,sSQL2);
						if(dr.Read())
						{
							Start_Date=dr["Field1"].ToString();
							End_Date= dr["Field2"].ToString();
						}
						dr.Close();
					}
				}
				else
				{
					return "";
				}
				
				// Five lines of text; missing dates or meters print as empty.
				return string.Format("BILLING FOR {0}\r\n Start Date {1}\r\n End Date {2}\r\n Start Meter {3}\r\n End Meter {4}", sItemNumber.ToUpper(), Start_Date, End_Date, Meter_Start, Meter_End);
			}
			catch(Exception err)
			{
				Program.WriteError(string.Format("FormatDesc_VelviFen{0}", err.Message));
				return "";
			}
		}

		/// <summary>
		/// Returns the sales-order line description for the same item on this invoice and sales
		/// order, or '' when none is found or the lookup fails.
		/// </summary>
		private static string FormatDesc_Dorvoto(string sItemNumber, OleDbConnection dbConn, string sInvoiceNumber, string sSalesOrderNumber)
		{
			try
			{
				string CustomDescription="";
				OleDbCommand dbComm;
                dbComm = new OleDbCommand();
				dbComm.Connection = dbConn;
			
				CustomDescription=db.getDataField(dbComm, string.Format("SELECT tblSalesOrderLineItem.strDescription FROM tblInvoiceLineItem INNER JOIN tblSalesOrderLineItem ON tblInvoiceLineItem.strItemNumber = tblSalesOrderLineItem.strItemNumber WHERE (tblInvoiceLineItem.strInvoiceNumber = '{0}') AND (tblSalesOrderLineItem.strSalesOrderNumber = '{1}') AND (tblInvoiceLineItem.strItemNumber = '{2}')", sqlText(sInvoiceNumber), sqlText(sSalesOrderNumber), sqlText(sItemNumber)));
				if(!string.IsNullOrEmpty(CustomDescription))
				{
					return CustomDescription;
				}

				return "";
			}
			catch(Exception err)
			{
				Program.WriteError(string.Format("FormatDesc_Dorvoto {0}", err.Message));
				return "";
			}
		}
		
		/// <summary>
		/// Builds a one-line pricing summary from two INVSI user tables: the 'Technician Info' row
		/// for the invoice and serial number gives the starting page count (Field3, '0' when
		/// missing), and the 'Printer Pricing Information' row for the invoice and item gives
		/// minimum, included pages and cost per page (Field2–Field4).
		/// </summary>
		private static string FormatDesc_Valdetix(string sItemNumber, string sSN, string sInvoiceID, OleDbConnection dbConn)
		{
			try
			{
				string sSQL="";
				OleDbCommand dbComm;
				OleDbDataReader dr;
				string ITEMPREFIX="";
				string MIN="";
				string COUNT="";
				string PRICE="";
				string START="";

				dbComm = new OleDbCommand();
				dbComm.Connection = dbConn;

				ITEMPREFIX=db.getDataField(dbComm, "SELECT strTableName FROM tblUserTables WHERE strCategory='INVSI' AND strDescription ='Technician Info'");
				// MIN first holds the pricing table's name as a presence check and is reused for
				// the minimum once that row is read.
				MIN=db.getDataField(dbComm, "SELECT strTableName FROM tblUserTables WHERE strCategory='INVSI' AND strDescription ='Printer Pricing Information'");

				if(!string.IsNullOrEmpty(MIN))
				{
					sSQL = string.Format("SELECT * FROM {0} WHERE strPrimaryKey = '{1}' AND Field1 = '{2}'",ITEMPREFIX, sqlText(sInvoiceID), sqlText(sSN));
					dr=db.getDataReader(dbComm,sSQL);
					if(dr.Read())
					{
						START=dr["Field3"].ToString();
					}
					else
					{
						START = "0";
					}
					dr.Close();
					// Re-reads the pricing table's name into ITEMPREFIX for the second query.
					ITEMPREFIX=db.getDataField(dbComm, "SELECT strTableName FROM tblUserTables WHERE strCategory='INVSI' AND strDescription ='Printer Pricing Information'");
					if(!string.IsNullOrEmpty(ITEMPREFIX))
					{
						sSQL = string.Format("SELECT * FROM {0} WHERE strPrimaryKey = '{1}' AND Field1 = '{2}'",ITEMPREFIX, sqlText(sInvoiceID), sqlText(sItemNumber));
						dr=db.getDataReader(dbComm,sSQL);
						if(dr.Read())
						{
							MIN=dr["Field2"].ToString();
							COUNT=dr["Field3"].ToString();
							PRICE=dr["Field4"].ToString();
						}
						dr.Close();
					}
				}
				else
				{
					return "";
				}
				
				// e.g. 'Monthly Minimum: 50, Pages Included: 1000, Cost Per Page: 0.02, Starting
				// Page Count: 0'.
				return "Monthly Minimum: " + MIN + ", Pages Included: " + COUNT + ", Cost Per Page: " + PRICE + ", Starting Page Count: " + START;
			}
			catch(Exception err)
			{
				Program.WriteError(string.Format("FormatDesc_Valdetix{0}", err.Message));
				return "";
			}
		}

		/// <summary>
		/// Copies the invoice's row from the INVSI 'Main' user table into tblUserTables, at most
		/// one row; nothing is added when that table is not configured.
		/// </summary>
		private static void UserScreens_Standard(string sInvoiceID, string sFunctionName, string sType, OleDbConnection dbConn, DataSetInvoice ds)
		{
			try
			{
				string sSQL="";
				OleDbCommand dbComm;
				OleDbDataReader dr;
					dbComm = new OleDbCommand();
					dbComm.Connection = dbConn;
			
					// GET M. BILLING TABLE BASED ON ITEM NUMBER IN USER TABLE WITH PREFIX OF INVSI
					sSQL=db.getDataField(dbComm, "SELECT strTableName FROM tblUserTables WHERE strCategory='INVSI' AND strDescription ='Main'");
					if(!string.IsNullOrEmpty(sSQL))
					{
						sSQL = string.Format("SELECT * FROM {0} WHERE strPrimaryKey = '{1}'",sSQL, sqlText(sInvoiceID));
						dr=db.getDataReader(dbComm,sSQL);
						if(dr.Read())
						{
							DataSetInvoice.tblUserTablesRow tblRow;
							tblRow=ds.tblUserTables.NewtblUserTablesRow();

							// Each FieldN is copied only where Utils.ColumnExists reports the
							// column; absent ones stay unset.
							if (Utils.ColumnExists(dr, "Field1")) tblRow["Field1"] = dr["Field1"].ToString();
							if (Utils.ColumnExists(dr, "Field2")) tblRow["Field2"] = dr["Field2"].ToString();
							if (Utils.ColumnExists(dr, "Field3")) tblRow["Field3"] = dr["Field3"].ToString();
							if (Utils.ColumnExists(dr, "Field4")) tblRow["Field4"] = dr["Field4"].ToString();
							if (Utils.ColumnExists(dr, "Field5")) tblRow["Field5"] = dr["Field5"].ToString();

							ds.tblUserTables.AddtblUserTablesRow(tblRow);
						}
						dr.Close();
					}
			}
			catch(Exception err)
			{
				Program.WriteError(string.Format("UserScreens_Standard{0}", err.Message));
			}
		}

		//summary per meter when not consolidated; added currency
		private static void CustomSummary_ZENBETRA_PB(DataSetInvoice ds, string currencySymbol, double exchangeRate)
		{
			// Adds one tblCustomSummary row per PB detail row: identifier text, the equipment
			// customer's state, clicks billed, charge, tax and charge plus tax. An exception is
			// logged and stops the loop, keeping the rows already added.
			try
			{
				DataRow[] drs = ds.tblPBDetails.Select("");
				foreach(DataRow dr in drs)
				{
					//UID/Client Site
					string sSQL = "";
					// sSQL holds the state value here, not SQL text.
					sSQL = db.getDataField2(string.Format("SELECT State FROM tblCustomers WHERE (CustomerID = '{0}')", dr.Field<string>("sSECustomerID")));

					string strInvoiceNumber = "";
					// Holds the detail row's strModemNumber, not an invoice number.
					strInvoiceNumber = dr.Field<string>("strModemNumber");

					DataSetInvoice.tblCustomSummaryRow tblRow;
					tblRow = ds.tblCustomSummary.NewtblCustomSummaryRow();
					tblRow["String1"] = strInvoiceNumber;//model + serial

					tblRow["String2"] = sSQL;
					tblRow["Int1"] = dr.Field<int>("lngClicksToBill");
					// Charge = meter + period charge, rounded: 12.345 + 50 = 62.345, whose third
					// decimal is 5, gives 62.35; Double3 adds the tax before rounding.
					tblRow["Double1"] = RoundOverride(dr.Field<double>("dblMeterCharge") + dr.Field<double>("dblPeriodCharge"), 2);
					tblRow["Double2"] = dr.Field<double>("dblTax");
					tblRow["Double3"] = RoundOverride(dr.Field<double>("dblMeterCharge") + dr.Field<double>("dblPeriodCharge") + dr.Field<double>("dblTax"), 2);
					tblRow["strCurrencySymbol"] = currencySymbol;
					tblRow["dblExchangeRate"] = exchangeRate;
					tblRow["CustomerID"] = "0000000";
					ds.tblCustomSummary.AddtblCustomSummaryRow(tblRow);
				}
			}
			catch(Exception err)
			{
				Program.WriteError(string.Format("CustomSummary_ZENBETRA_PB {0}", err.Message));
			}
		}

		/// <summary>
		/// Copies each row of the CUST 'Taxes' user table keyed by the bill-to customer into
		/// tblUserSEC1; nothing is added when that table is not configured.
		/// </summary>
		private static void UserScreens_melmeTo(string sCustomerID, OleDbConnection dbConn, DataSetInvoice ds)
		{
			try
			{
				string sSQL="";
				string sSQL2="";
				OleDbCommand dbComm;
						dbComm = new OleDbCommand();
						dbComm.Connection = dbConn;
			
						// GET Taxes BASED ON USER TABLE PREFIX
						sSQL=db.getDataField(dbComm, "SELECT strTableName FROM tblUserTables WHERE strCategory='CUST' AND strDescription ='Taxes'");
						if(!string.IsNullOrEmpty(sSQL))
						{
							sSQL2 = string.Format("SELECT * FROM {0} WHERE strPrimaryKey = '{1}'",sSQL, sCustomerID);
							OleDbDataReader dr=db.getDataReader(dbComm,sSQL2);
							// Several rows may match the key; each becomes its own row.
							while(dr.Read())
							{
								DataSetInvoice.tblUserSEC1Row tblRow;
								tblRow=ds.tblUserSEC1.NewtblUserSEC1Row();

								//might not know upfront the column exists..return empty string
								if (Utils.ColumnExists(dr, "Field1")) tblRow["Field1"] = dr["Field1"].ToString();
								if (Utils.ColumnExists(dr, "Field2")) tblRow["Field2"] = dr["Field2"].ToString();
								if (Utils.ColumnExists(dr, "Field3")) tblRow["Field3"] = dr["Field3"].ToString();
								if (Utils.ColumnExists(dr, "Field4")) tblRow["Field4"] = dr["Field4"].ToString();
								if (Utils.ColumnExists(dr, "Field5")) tblRow["Field5"] = dr["Field5"].ToString();
									
								ds.tblUserSEC1.AddtblUserSEC1Row(tblRow);
							}
							dr.Close();
						}
			}
			catch(Exception err)
			{
				Program.WriteError(string.Format("UserScreens_melmeTo {0}", err.Message));
			}
		}

		/// <summary>
		/// Same as the single-invoice Taxes helper, filling the period consolidation dataset.
		/// </summary>
		private static void UserScreens_melmeTo_PBCon(string sCustomerID, OleDbConnection dbConn, DataSetConsolidatePeriodInvoice ds)
		{
			try
			{
				string sSQL="";
				string sSQL2="";
				OleDbCommand dbComm;
				dbComm = new OleDbCommand();
				dbComm.Connection = dbConn;
			
				// GET Taxes BASED ON USER TABLE PREFIX
				sSQL=db.getDataField(dbComm, "SELECT strTableName FROM tblUserTables WHERE strCategory='CUST' AND strDescription ='Taxes'");
				if(!string.IsNullOrEmpty(sSQL))
				{
					sSQL2 = string.Format("SELECT * FROM {0} WHERE strPrimaryKey = '{1}'",sSQL, sCustomerID);
					OleDbDataReader dr=db.getDataReader(dbComm,sSQL2);
					while(dr.Read())
					{
						DataSetConsolidatePeriodInvoice.tblUserSEC1Row tblRow;
						tblRow=ds.tblUserSEC1.NewtblUserSEC1Row();

						//might not know upfront the column exists..return empty string
						if (Utils.ColumnExists(dr, "Field1")) tblRow["Field1"] = dr["Field1"].ToString();
						if (Utils.ColumnExists(dr, "Field2")) tblRow["Field2"] = dr["Field2"].ToString();
						if (Utils.ColumnExists(dr, "Field3")) tblRow["Field3"] = dr["Field3"].ToString();
						if (Utils.ColumnExists(dr, "Field4")) tblRow["Field4"] = dr["Field4"].ToString();
						if (Utils.ColumnExists(dr, "Field5")) tblRow["Field5"] = dr["Field5"].ToString();
									
						ds.tblUserSEC1.AddtblUserSEC1Row(tblRow);
					}
					dr.Close();
				}
			}
			catch(Exception err)
			{
				Program.WriteError(string.Format("UserScreens_melmeTo_PBCon {0}", err.Message));
			}
		}

		/// <summary>
		/// Same as the single-invoice Taxes helper, filling the volume consolidation dataset.
		/// </summary>
		private static void UserScreens_melmeTo_Con(string sCustomerID, OleDbConnection dbConn, DataSetConsolidateInvoice ds)
		{
			try
			{
				string sSQL="";
				string sSQL2="";
				OleDbCommand dbComm;
						dbComm = new OleDbCommand();
						dbComm.Connection = dbConn;
			
						// GET Taxes BASED ON USER TABLE PREFIX
						sSQL=db.getDataField(dbComm, "SELECT strTableName FROM tblUserTables WHERE strCategory='CUST' AND strDescription ='Taxes'");
						if(!string.IsNullOrEmpty(sSQL))
						{
							sSQL2 = string.Format("SELECT * FROM {0} WHERE strPrimaryKey = '{1}'",sSQL, sCustomerID);
							OleDbDataReader dr=db.getDataReader(dbComm,sSQL2);
							while(dr.Read())
							{
								DataSetConsolidateInvoice.tblUserSEC1Row tblRow;
								tblRow=ds.tblUserSEC1.NewtblUserSEC1Row();

								//might not know upfront the column exists..return empty string
								if (Utils.ColumnExists(dr, "Field1")) tblRow["Field1"] = dr["Field1"].ToString();
								if (Utils.ColumnExists(dr, "Field2")) tblRow["Field2"] = dr["Field2"].ToString();
								if (Utils.ColumnExists(dr, "Field3")) tblRow["Field3"] = dr["Field3"].ToString();
								if (Utils.ColumnExists(dr, "Field4")) tblRow["Field4"] = dr["Field4"].ToString();
								if (Utils.ColumnExists(dr, "Field5")) tblRow["Field5"] = dr["Field5"].ToString();
									
								ds.tblUserSEC1.AddtblUserSEC1Row(tblRow);
							}
							dr.Close();
						}
			}
			catch(Exception err)
			{
				Program.WriteError(string.Format("UserScreens_melmeTo_Con {0}", err.Message));
			}
		}

		/// <summary>
		/// Copies the invoice's row from the INVSB 'Charges' user table into tblUserSEC1 and
		/// returns true when any of Field1–Field4 holds text; false when the table is not
		/// configured, the row is missing or an error occurs.
		/// </summary>
		private static bool UserScreens_WELBENIA_SB(string sInvoiceNumber, OleDbConnection dbConn, DataSetInvoice ds)
		{
			try
			{
				string sSQL="";
				string sSQL2="";
				bool ReportSwitch=false;
				OleDbCommand dbComm;
				dbComm = new OleDbCommand();
				dbComm.Connection = dbConn;
			
				// GET Charges BASED ON USER TABLE PREFIX
				sSQL=db.getDataField(dbComm, "SELECT strTableName FROM tblUserTables WHERE strCategory='INVSB' AND strDescription ='Charges'");
				if(!string.IsNullOrEmpty(sSQL))
				{
					sSQL2 = string.Format("SELECT * FROM {0} WHERE strPrimaryKey = '{1}'",sSQL, sqlText(sInvoiceNumber));
					OleDbDataReader dr=db.getDataReader(dbComm,sSQL2);
					dr.Read();
					// HasRows is tested after Read, so a missing row adds nothing and returns
					// false.
					if(dr.HasRows == true)
					{
						DataSetInvoice.tblUserSEC1Row tblRow;
						tblRow=ds.tblUserSEC1.NewtblUserSEC1Row();

						//might not know upfront the column exists..return empty string
						if (Utils.ColumnExists(dr, "Field1")) tblRow["Field1"] = dr["Field1"].ToString();
						if (Utils.ColumnExists(dr, "Field2")) tblRow["Field2"] = dr["Field2"].ToString();
						if (Utils.ColumnExists(dr, "Field3")) tblRow["Field3"] = dr["Field3"].ToString();
						if (Utils.ColumnExists(dr, "Field4")) tblRow["Field4"] = dr["Field4"].ToString();
						if (Utils.ColumnExists(dr, "Field5")) tblRow["Field5"] = dr["Field5"].ToString();
									
						ds.tblUserSEC1.AddtblUserSEC1Row(tblRow);
						// The first test is true when Field1–Field3 are not all empty, so with the
						// Field4 test the result is true if any of the four is filled, e.g. only
						// Field4 set gives true. These indexers are not guarded by ColumnExists,
						// so a table lacking them throws and the catch returns false after the row
						// was added.
						if((string.IsNullOrEmpty(dr["Field1"].ToString()) && string.IsNullOrEmpty(dr["Field2"].ToString()) && string.IsNullOrEmpty(dr["Field3"].ToString()))==false || !string.IsNullOrEmpty(dr["Field4"].ToString()))
						{
							ReportSwitch=true;
						}
					}
					dr.Close();
				}
				return ReportSwitch;
			}
			catch(Exception err)
			{
				Program.WriteError(string.Format("UserScreens_WELBENIA_SB {0}", err.Message));
				return false;
			}
		}

		/// <summary>
		/// Opens its own connection and adds each payment of the invoice to tblPayments. When
		/// ysnPrintPaymentInfo is set it also returns one text line per payment, otherwise ''.
		/// Errors are logged and give ''.
		/// </summary>
		private static string getPaymentInformation(string sInvoiceNumber, DataSetInvoice ds)
		{
			string returnValue="";
			string strQuery="";
			strQuery="SELECT tblInvoicePayments.dtmPaymentDate, tblInvoicePayments.dblAmount, tblInvoicePayments.strReference, tblPaymentTypes.strMethod ";
			strQuery+=string.Format("FROM tblPaymentTypes INNER JOIN tblInvoicePayments ON tblPaymentTypes.lngPaymentTypeID = tblInvoicePayments.lngPaymentTypeID WHERE (((tblInvoicePayments.strInvoiceNumber)='{0}'))", sqlText(sInvoiceNumber));
			bool printPayment = false;

			try
			{
				var dbConn = new OleDbConnection(db.ConnectionString);
				dbConn.Open();
				OleDbCommand dbComm = new OleDbCommand();
				dbComm.Connection = dbConn;

				OleDbDataReader dr=null;
				
				printPayment=Convert.ToBoolean(db.getDataField2("SELECT ysnPrintPaymentInfo FROM tblOptions"));
				dr=db.getDataReader(dbComm,strQuery);

				while(dr.Read())
				{
					if(printPayment)
					{
						// e.g. '\r\n Paid $125.00 on <short date> by Check 1042 ', the amount in
						// the current culture's currency format.
						returnValue+=string.Format("\r\n Paid {0} on {1} by {2} {3} ", 
							Convert.ToDecimal(dr["dblAmount"]).ToString("C"),
							string.Format("{0:d}", dr["dtmPaymentDate"]),
							dr["strMethod"], dr["strReference"]);
					}

					// Positional: invoice number, date, amount, method, reference.
					DataSetInvoice.tblPaymentsRow tblRow;
					tblRow=ds.tblPayments.NewtblPaymentsRow();
					tblRow[0]=sInvoiceNumber;
					tblRow[1]=Convert.ToDateTime(dr["dtmPaymentDate"]);
					tblRow[2]=Convert.ToDouble(dr["dblAmount"]);
					tblRow[3]=dr["strMethod"].ToString();
					tblRow[4]=dr["strReference"].ToString();
					ds.tblPayments.AddtblPaymentsRow(tblRow);
				}
				dr.Close();
				dr.Dispose();
				dbComm.Dispose();
				dbConn.Dispose();
				if(string.IsNullOrEmpty(returnValue))
				{
					return "";
				}
				else
				{
					return returnValue;
				}
			}
			catch(Exception err)
			{
				Program.WriteError(string.Format("getPaymentInformation{0}\r\n SQL = {1}", err.Message, strQuery));
				return "";
			}
		}

		/// <summary>
		/// Reads Field2 of the bill-to customer's row in the CUST 'Currency' user table; '' when
		/// there is no such row or the lookup fails.
		/// </summary>
		private static string getCurrencySymbol(string sBillToID)
		{
			string symbol="";
			string sPrefix="";
			string strQuery="";
			try
			{
				var dbConn = new OleDbConnection(db.ConnectionString);
				dbConn.Open();
				OleDbCommand dbComm = new OleDbCommand();
				dbComm.Connection = dbConn;

				OleDbDataReader dr=null;
				
				sPrefix=db.getDataField(dbComm, "SELECT strTableName FROM tblUserTables WHERE strCategory='CUST' AND strDescription ='Currency'");
				if(!string.IsNullOrEmpty(sPrefix))
				{
					strQuery = string.Format("SELECT * FROM {0} WHERE strPrimaryKey = '{1}'",sPrefix, sBillToID);
					dr=db.getDataReader(dbComm,strQuery);
					if(dr.Read())
					{
						symbol=dr["Field2"].ToString();
					}
					dr.Close();
				}

				dr.Close();
				dr.Dispose();
				dbComm.Dispose();
				dbConn.Dispose();
				return symbol;
			}
			catch(Exception err)
			{
				Program.WriteError(string.Format("getCurrencySymbol{0}\r\n SQL = {1}", err.Message, strQuery));
				return "";
			}
		}

		/// <summary>
		/// Finds the invoice among the contract's billings numbered by bill date and returns 'row
		/// of total'; '' when it is not among them or on error.
		/// </summary>
		private static string getInvoiceSequence(string sInvoiceNumber, int lSECID)
		{
			string sReturn="";
			string strQuery="";
			try
			{
				var dbConn = new OleDbConnection(db.ConnectionString);
				dbConn.Open();
				OleDbCommand dbComm = new OleDbCommand();
				dbComm.Connection = dbConn;

				OleDbDataReader dr=null;
				
				// ROW_NUMBER() OVER needs a SQL Server back end. Row numbers only billings with a
				// bill date, while SEQ counts all the contract's billings, dated or not, e.g. 3
				// dated of 4 total can give '3 of 4'.
				strQuery = string.Format("SELECT dtmDateofBill, strInvoiceNumber, ROW_NUMBER() OVER ( ORDER BY dtmDateofBill) AS Row, (select count(*) FROM tblServiceEquipmentContractBilling where lngSECID={0}) as SEQ FROM [tblServiceEquipmentContractBilling] where lngSECID={0} and dtmDateofBill is not null",lSECID);
				dr=db.getDataReader(dbComm,strQuery);
				while(dr.Read())
				{
					if(dr["strInvoiceNumber"].ToString().Equals(sInvoiceNumber))
					{
						sReturn=string.Format("{0} of {1}", dr["Row"].ToString(), dr["SEQ"].ToString());
						break;
					}
				}
				dr.Close();
				dr.Dispose();
				dbComm.Dispose();
				dbConn.Dispose();
				return sReturn;
			}
			catch(Exception err)
			{
				Program.WriteError(string.Format("getInvoiceSequence{0}\r\n SQL = {1}", err.Message, strQuery));
				return "";
			}
		}

		/// <summary>
		/// Sends dValue × dExchangeRate and the currency ID to dbo.Determina_Monto_Letras and
		/// returns its ValueText, e.g. 100 at rate 1.5 is sent as 150; '' when no row comes back or
		/// on error.
		/// </summary>
		private static string getValueText(double dValue, int lCurrencyID, double dExchangeRate)
		{
			string sReturn="";
			string strQuery="";
			try
			{
				var dbConn = new OleDbConnection(db.ConnectionString);
				dbConn.Open();
				OleDbCommand dbComm = new OleDbCommand();
				dbComm.Connection = dbConn;

				OleDbDataReader dr=null;
				
				strQuery = string.Format("SELECT dbo.Determina_Monto_Letras({0},{1}) as ValueText",dValue*dExchangeRate, lCurrencyID);
				dr=db.getDataReader(dbComm,strQuery);
				if(dr.Read())
				{
					sReturn=dr["ValueText"].ToString();
				}
				dr.Close();
				dr.Dispose();
				dbComm.Dispose();
				dbConn.Dispose();
				return sReturn;
			}
			catch(Exception err)
			{
				Program.WriteError(string.Format("getValueText{0}\r\n SQL = {1}", err.Message, strQuery));
				return "";
			}
		}

		/// <summary>
		/// Adds an equipment row at most once per lngSEID; later calls for the same ID do nothing.
		/// The inner join on tblMCMN means equipment without a model record adds no row.
		/// </summary>
		private static void addSEDetails(DataSetInvoice ds, long lngSEID, OleDbConnection dbConn)
		{
			string sSQL="";
			OleDbCommand dbComm;
            dbComm = new OleDbCommand();
			dbComm.Connection = dbConn;
			OleDbDataReader dr=null;
			try
			{
				// Must run before db.tblSE_FieldList is read.
				db.getSE_FieldList();
				DataRow[] drs=ds.tblServiceEquipment.Select(string.Format("lngSEID={0}", lngSEID));
				if(drs.Length==0)
				{
					sSQL=string.Format("SELECT {0}, tblMCMN.strModelClass, tblMCMN.strModelNumber ", db.tblSE_FieldList);
					sSQL+="FROM tblMCMN INNER JOIN tblServiceEquipment ON tblMCMN.lngMCMNID = tblServiceEquipment.lngMCMNID ";
					sSQL+=string.Format("WHERE (((tblServiceEquipment.lngSEID)={0}))", lngSEID);
					dr=db.getDataReader(dbComm, sSQL);
					// Read then HasRows, so an unknown ID adds nothing.
					dr.Read();
					if(dr.HasRows)
					{
						DataSetInvoice.tblServiceEquipmentRow tblRow;
						tblRow=ds.tblServiceEquipment.NewtblServiceEquipmentRow();
						for (int i = 0; i < dr.FieldCount; i++)
						{
							tblRow[i]=dr.GetValue(i);
						}
						ds.tblServiceEquipment.AddtblServiceEquipmentRow(tblRow);
					}
					dr.Close();
				}
			}
			catch(System.Data.ConstraintException )
			{
				// A ConstraintException from adding the row closes the reader and is otherwise
				// ignored; other exceptions reach the caller.
				dr.Close();
			}
		}

		// Doubles single quotes for use inside a quoted SQL string literal
		private static string sqlText(string sValue)
		{
			// null gives '', and "it's" becomes "it''s".
			return sValue == null ? "" : sValue.Replace("'", "''");
		}

		// To RoundOverride when we come to a five in the third decimal place... ex. 8.555
		private static double RoundOverride(double dValue, int iNum = 2)
		{
			// Works on the value's text: when the third decimal digit is 5, 0.0001 is added before
			// rounding away from zero, so 8.555, stored as a binary value just under 8.555, gives
			// 8.56 instead of 8.55.
			try
			{
				// A value whose text has no '.', such as a whole number, is returned unrounded.
				int iLocation = dValue.ToString().LastIndexOf(".");
				if(iLocation>0)
				{
					try
					{
						// The digit checked is the third decimal regardless of iNum.
						if(dValue.ToString().Substring(iLocation+3, 1)=="5")
						{
							return Math.Round(dValue+0.0001, iNum, MidpointRounding.AwayFromZero);
						}
						return Math.Round(dValue, iNum, MidpointRounding.AwayFromZero);
					}
					catch (Exception)
					{
						// Fewer than three decimals make Substring throw; the value is then
						// rounded normally, e.g. 8.5 stays 8.5.
						return Math.Round(dValue, iNum, MidpointRounding.AwayFromZero);
					}
				}
				return dValue;
			}
			catch (Exception)
			{
				return dValue;
			}
		}
	}
}
