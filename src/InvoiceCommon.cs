/*
 * Builds one report dataset from a list of invoice numbers and writes it, with its schema, to an
 * XML file in a shared folder. For each invoice, doXML_withFilter reads these parts and copies
 * their rows by column position into the typed tables of DataSetInvoiceReports: the header, line
 * items with their detail rows, discounts, other charges, expenses and tasks for "SB" invoices,
 * bill-to and ship-to customers, four tax sources, payments, and service equipment. All queries
 * share one OleDb connection opened at the start. addSEDetails is the helper that adds a
 * service-equipment row only when its ID is not already in the dataset, so repeated calls for the
 * same equipment add it once. Substrings of sFunctionName switch parts on or off, and
 * lngExtendedCheck picks one of three shapes for the header and line-item queries.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Reflection;
using System.Data.OleDb;
using Microsoft.Win32;
using System.Xml.Serialization;

namespace ZenriLia
{
  /// <summary>
  /// Static helper with no state of its own; it relies on the static members of db for the
  /// connection string, field lists and query calls, and on Program for the output folder, file
  /// name and error log.
  /// </summary>
  class InvoiceCommon
  {
    /// <summary>
    /// Reads every invoice named by dsRecords.tblRecords[].sLinkID into a fresh
    /// DataSetInvoiceReports, adds the report dates from the first dsRecords.tblSettings row, and
    /// writes the result to Program.sListeningFolder\Program.sSharedFileName.xml. lngExtendedCheck
    /// 1 keeps only contract line items, 2 keeps export lines priced by meter overage, and any
    /// other value uses the default query with category names. sFunctionName flags: _NOSE skips
    /// equipment, _NODETAIL skips detail rows, _NOTASK skips tasks, _NOPAY skips payments, and
    /// _SALESANALYSISHAMMEL keeps only New Equipment invoices with line items in the listed
    /// categories.
    /// </summary>
    public static void doXML_withFilter(int lngStatusType, DataSetStandardReport dsRecords, int lngExtendedCheck, string sFunctionName) 
    {
      string sSQL = "";
      string sExtraSQL = "";
      string sLineNo = "";
      string sLineNoSQL = "";

      string sSerialNos = "";
      long lngHoldLineNo = 0;
      double dblUnitCost = 0;
      long lngSEID = 0;
      int lngSECID = 0;
      string sGroupType = "";
      string sNewEquipmentTypeID = "";
      string strSalesperson = "";
      // Running sum of dblAvgCost × dblQS over the invoice's line items, written to dblTotalCost;
      // for example, lines costing 10 with quantity 3 and 5 with quantity 2 give 40.
      double dblAvgCostAll = 0;
      double dblExpenseCost = 0;
      // Becomes true as soon as one line-item row is read; an invoice with none gets iVoidMethod
      // 99 further down.
      bool bValidInvoice = false;
      string sCategoryList = "";

      DataSetInvoiceReports ds = new DataSetInvoiceReports();
      // One connection serves every query in this method and is also passed to addSEDetails, so it
      // stays open until the file has been written.
      OleDbConnection dbconn = new OleDbConnection(db.ConnectionString);
      dbconn.Open();
      OleDbCommand cmd = new OleDbCommand();
      // A second command on the same connection, used for the detail query while the line-item
      // reader on cmd is still open.
      OleDbCommand cmdTemp = new OleDbCommand();
      cmd.Connection = dbconn;
      cmdTemp.Connection = dbconn;

      OleDbDataReader dr = null;
      OleDbDataReader drTemp = null;

      // In sales-analysis mode the New Equipment type ID is looked up once for all invoices, and a
      // category filter is built that only the default line-item query appends.
      if (sFunctionName.Contains("_SALESANALYSISHAMMEL"))
      {
        sNewEquipmentTypeID = db.getDataField2("SELECT lngTransactionTypeID FROM tblTransactionTypes WHERE sType = 'New Equipment'");
        sCategoryList = "AND (tblCategory.Name IN('Programming and Software', 'System Components') OR (tblCategory.Name Like 'Parts%') OR (tblCategory.Name Like 'New%') OR(tblCategory.Name Like 'Used%'))";

      }

      // The try sits inside the loop, so an exception for one invoice is logged and the loop goes
      // on with the next. Rows already added for the failing invoice stay in the dataset.
      for (int iR = 0; iR < dsRecords.tblRecords.Count; iR++) // goes through all the row_id list
      {
        try
        {
          sLineNo = dsRecords.tblRecords[iR].sLinkID.ToString();
          // Single quotes are doubled so the number can sit inside a quoted SQL literal and,
          // later, a DataTable.Select filter; for example, A'1 becomes A''1.
          sLineNoSQL = sLineNo.Replace("'", "''");
          // These totals and the line-item flag are reset for each invoice; they are written onto
          // that invoice's header row at the end of the loop body.
          dblAvgCostAll = 0;
          dblExpenseCost = 0;
          bValidInvoice = false;

          // Called before db.tblInvoice_FieldList is used, since that list is placed at {1} in
          // each header query.
          db.getInvoice_FieldList();
          // Case 1 joins only the currency table. Case 2 and the default are the same query, and
          // they also join the service contract for its ID and description.
          switch (lngExtendedCheck) 
          {
              case 1: //EXTENDED_PCCOPY
              sSQL = string.Format("SELECT {1}, tblInvoice.sCreatedUser FROM tblCurrency RIGHT JOIN tblInvoice ON tblCurrency.lngCurrencyID = tblInvoice.lngCurrencyID WHERE (((tblInvoice.strInvoiceNumber)='{0}'))", sLineNoSQL, db.tblInvoice_FieldList);
              break;
              case 2: //EXTENDED_IRON
              sSQL = string.Format("SELECT {1}, tblInvoice.sCreatedUser, tblServiceEquipmentContract.strContractID, tblServiceEquipmentContract.strDescription FROM tblCurrency RIGHT JOIN (tblInvoice LEFT JOIN tblServiceEquipmentContract ON tblInvoice.lngSECID = tblServiceEquipmentContract.lngSECID) ON tblCurrency.lngCurrencyID = tblInvoice.lngCurrencyID WHERE (((tblInvoice.strInvoiceNumber)='{0}'))", sLineNoSQL, db.tblInvoice_FieldList);
              break;
              default:
              sSQL = string.Format("SELECT {1}, tblInvoice.sCreatedUser, tblServiceEquipmentContract.strContractID, tblServiceEquipmentContract.strDescription FROM tblCurrency RIGHT JOIN (tblInvoice LEFT JOIN tblServiceEquipmentContract ON tblInvoice.lngSECID = tblServiceEquipmentContract.lngSECID) ON tblCurrency.lngCurrencyID = tblInvoice.lngCurrencyID WHERE (((tblInvoice.strInvoiceNumber)='{0}'))", sLineNoSQL, db.tblInvoice_FieldList);
              break;
          }

          //tblInvoice
          dr = db.getDataReader(cmd, sSQL);
          while (dr.Read()) 
          {
            // In sales-analysis mode, a header whose transaction type is not New Equipment adds no
            // invoice row, so the later Select calls for that invoice find nothing and no totals
            // or contract dates are set.
            if (sFunctionName.Contains("_SALESANALYSISHAMMEL") && !dr["lngTransactionTypeID"].ToString().Equals(sNewEquipmentTypeID)) //Filter only New Equipment
            {
              //do nothing
            }
            else
            {
              sGroupType = dr["strType"].ToString();
              strSalesperson = dr["strSalesman"].ToString();


              // A DBNull field's ToString gives an empty string, so these checks leave the IDs
              // unchanged when the column is null.
              if (!string.IsNullOrEmpty(dr["lngSEID"].ToString()))
              {
                lngSEID = Convert.ToInt32(dr["lngSEID"].ToString());
              }

              if (!string.IsNullOrEmpty(dr["lngSECID"].ToString()))
              {
                lngSECID = Convert.ToInt32(dr["lngSECID"].ToString());
              }
              DataSetInvoiceReports.tblInvoiceRow temprow = ds.tblInvoice.NewtblInvoiceRow();
              // Copies by position, so the columns of the typed tblInvoice must begin in the
              // query's order: the field list, then sCreatedUser, then the contract columns when
              // they were selected.
              for (int i = 0; i < dr.FieldCount; i++) 
              {
                temprow[i] = dr.GetValue(i);
              }
              // The remaining header columns are filled by separate single-value lookups: the
              // consolidated invoice number, the sales order date, and the transaction type code
              // and description.
              if (!string.IsNullOrEmpty(dr["lngConsolidateID"].ToString()))
              {
                temprow["ConsolidatedInvoiceNumber"] = db.getDataField2(string.Format("SELECT strConsolidateNumber FROM tblInvoiceConsolidated WHERE (lngConsolidateID = {0})", dr["lngConsolidateID"].ToString()));
              }
              if (!string.IsNullOrEmpty(dr["strSalesOrderNumber"].ToString()))
              {
                temprow["SalesOrderDate"] = Convert.ToDateTime(db.getDataField2(string.Format("SELECT dtmDate FROM tblSalesOrder WHERE (strSalesOrderNumber = '{0}')", dr["strSalesOrderNumber"].ToString().Replace("'", "''"))));
              }
              if (!string.IsNullOrEmpty(dr["lngTransactionTypeID"].ToString()))
              {
                temprow["sGroupType"] = db.getDataField2(string.Format("SELECT tblTransactionTypes.sType FROM tblTransactionTypes WHERE (((tblTransactionTypes.lngTransactionTypeID)={0}))", dr["lngTransactionTypeID"]));
                temprow["sGroupTypeDesc"] = db.getDataField2(string.Format("SELECT tblTransactionTypes.strDescription FROM tblTransactionTypes WHERE (((tblTransactionTypes.lngTransactionTypeID)={0}))", dr["lngTransactionTypeID"]));
              }
              ds.tblInvoice.AddtblInvoiceRow(temprow);
              if (!string.IsNullOrEmpty(strSalesperson))
              {
                // Builds a distinct list of salespeople across all invoices; the doubled quote
                // keeps the DataTable.Select filter valid for names containing an apostrophe.
                DataRow[] drSalesperson = ds.tblSalesperson.Select(string.Format("strSalesperson='{0}'", strSalesperson.Replace("'", "''")));
                if (drSalesperson.Length == 0) 
                {
                  DataSetInvoiceReports.tblSalespersonRow temprowSalesperson = ds.tblSalesperson.NewtblSalespersonRow();
                  temprowSalesperson["strSalesperson"] = strSalesperson;
                  ds.tblSalesperson.AddtblSalespersonRow(temprowSalesperson);
                }  
              }
                 
              }                   
            
          }
          // Each reader is closed before cmd runs its next query, because every section below
          // reuses the same command.
          dr.Close();
          // Case 1 keeps only lines with ysnContract set. Case 2 keeps lines flagged for export
          // whose contract meter belongs to the header's lngSECID, and adds dblOverage. The
          // default joins inventory and category to return Category, and appends sCategoryList,
          // which is empty unless in sales-analysis mode.
          switch (lngExtendedCheck) 
          {
              case 1: //EXTENDED_PCCOPY
              sExtraSQL = " AND (ysnContract<>0)";
              //tblInvoiceLineItem
              sSQL = "SELECT " +
                "tblInvoiceLineItem.lngLineNumber, tblInvoiceLineItem.strInvoiceNumber, tblInvoiceLineItem.strItemNumber, tblInvoiceLineItemDetail.dblQuantity, tblInvoiceLineItem.dblQuantityOrdered, tblInvoiceLineItem.strUnit, tblInvoiceLineItemDetail.strSerialNumber, tblInvoiceLineItem.dblQS, tblInvoiceLineItem.strDescription, tblInvoiceLineItem.dblDiscount, tblInvoiceLineItemDetail.dblPrice, tblInvoiceLineItemDetail.dblPriceConverted, tblInvoiceLineItem.dblTax, tblInvoiceLineItem.ysnContract, " +
                "tblInvoiceLineItem.lngLastBilledReading, tblInvoiceLineItem.dtmLastBilledReadingDate, tblInvoiceLineItem.lngCurrentReading, tblInvoiceLineItem.dtmCurrentReadingDate, tblInvoiceLineItem.lngUnusedClicks, tblInvoiceLineItem.lngClicksToBill, tblInvoiceLineItemDetail.strWarehouseID, tblInvoiceLineItem.ysnShowAmount, tblInvoiceLineItem.ysnSerialized, tblServiceEquipmentMeter.strMeterName, tblInvoiceLineItem.lngSEID ";
              //tblInvoiceLineItem_inner
              sSQL += "FROM (tblInvoiceLineItem LEFT JOIN tblInvoiceLineItemDetail ON tblInvoiceLineItem.lngLineNumber = tblInvoiceLineItemDetail.lngLineNumber) LEFT JOIN tblServiceEquipmentMeter ON tblInvoiceLineItem.lngSEMID = tblServiceEquipmentMeter.lngSEMID ";
              //where
              sSQL += string.Format("WHERE (((tblInvoiceLineItem.strInvoiceNumber)='{0}') {1})", sLineNoSQL, sExtraSQL);
              break;
              case 2: //EXTENDED_IRON
              sExtraSQL = string.Format(" AND (ysnExportDetailLine<>0) AND (tblServiceEquipmentContractMeter.lngSECID={0}) ", lngSECID.ToString());
              //tblInvoiceLineItem
              sSQL = "SELECT " +
                "tblInvoiceLineItem.lngLineNumber, tblInvoiceLineItem.strInvoiceNumber, tblInvoiceLineItem.strItemNumber, tblInvoiceLineItemDetail.dblQuantity, tblInvoiceLineItem.dblQuantityOrdered, tblInvoiceLineItem.strUnit, tblInvoiceLineItemDetail.strSerialNumber, tblInvoiceLineItem.dblQS, tblInvoiceLineItem.strDescription, tblInvoiceLineItem.dblDiscount, tblInvoiceLineItemDetail.dblPrice, tblInvoiceLineItemDetail.dblPriceConverted, tblInvoiceLineItem.dblTax, tblInvoiceLineItem.ysnContract, " +
                "tblInvoiceLineItem.lngLastBilledReading, tblInvoiceLineItem.dtmLastBilledReadingDate, tblInvoiceLineItem.lngCurrentReading, tblInvoiceLineItem.dtmCurrentReadingDate, tblInvoiceLineItem.lngUnusedClicks, tblInvoiceLineItem.lngClicksToBill, tblInvoiceLineItemDetail.strWarehouseID, tblInvoiceLineItem.ysnShowAmount, tblInvoiceLineItem.ysnSerialized, tblServiceEquipmentMeter.strMeterName, tblInvoiceLineItem.lngSEID, tblServiceEquipmentContractMeter.dblOverage ";
              //tblInvoiceLineItem_inner
              sSQL += "FROM ((tblInvoiceLineItem LEFT JOIN tblServiceEquipmentMeter ON tblInvoiceLineItem.lngSEMID = tblServiceEquipmentMeter.lngSEMID) LEFT JOIN tblInvoiceLineItemDetail ON tblInvoiceLineItem.lngLineNumber = tblInvoiceLineItemDetail.lngLineNumber) LEFT JOIN tblServiceEquipmentContractMeter ON tblServiceEquipmentMeter.lngSEMID = tblServiceEquipmentContractMeter.lngSEMID ";
              //where
              sSQL += string.Format("WHERE (((tblInvoiceLineItem.strInvoiceNumber)='{0}') {1})", sLineNoSQL, sExtraSQL);
              break;
              default:
              sSQL = "SELECT " +
                "tblInvoiceLineItem.lngLineNumber, tblInvoiceLineItem.strInvoiceNumber, tblInvoiceLineItem.strItemNumber, tblInvoiceLineItemDetail.dblQuantity, tblInvoiceLineItem.dblQuantityOrdered, tblInvoiceLineItem.strUnit, tblInvoiceLineItemDetail.strSerialNumber, tblInvoiceLineItem.dblQS, tblInvoiceLineItem.strDescription, tblInvoiceLineItem.dblDiscount, tblInvoiceLineItemDetail.dblPrice, tblInvoiceLineItemDetail.dblPriceConverted, tblInvoiceLineItem.dblTax, tblInvoiceLineItem.ysnContract, " +
                "tblInvoiceLineItem.lngLastBilledReading, tblInvoiceLineItem.dtmLastBilledReadingDate, tblInvoiceLineItem.lngCurrentReading, tblInvoiceLineItem.dtmCurrentReadingDate, tblInvoiceLineItem.lngUnusedClicks, tblInvoiceLineItem.lngClicksToBill, tblInvoiceLineItemDetail.strWarehouseID, tblInvoiceLineItem.ysnShowAmount, tblInvoiceLineItem.ysnSerialized, tblServiceEquipmentMeter.strMeterName, tblInvoiceLineItem.lngSEID, tblCategory.Name AS Category ";
              //tblInvoiceLineItem_inner
              sSQL += "FROM ((tblInvoiceLineItem LEFT JOIN tblInvoiceLineItemDetail ON tblInvoiceLineItem.lngLineNumber = tblInvoiceLineItemDetail.lngLineNumber) LEFT JOIN tblServiceEquipmentMeter ON tblInvoiceLineItem.lngSEMID = tblServiceEquipmentMeter.lngSEMID) LEFT JOIN (tblInventory LEFT JOIN tblCategory ON tblInventory.CategoryID = tblCategory.CategoryID) ON tblInvoiceLineItem.strItemNumber = tblInventory.ItemNumber ";
              //where
              sSQL += string.Format("WHERE ((tblInvoiceLineItem.strInvoiceNumber='{0}') {1})", sLineNoSQL, sCategoryList);
              break;
          }
          dr = db.getDataReader(cmd, sSQL);
          // Each line item becomes one tblInvoiceLineItem row. Its cost is taken from its detail
          // rows, or from a single lookup under _NODETAIL.
          while (dr.Read()) 
          {
            bValidInvoice = true;
            sSerialNos = "";
            dblUnitCost = 0;
            // In the overage query each line's own equipment is added too; addSEDetails ignores
            // IDs already present, so shared equipment appears once.
            if (lngExtendedCheck == 2)
            {
              if (!string.IsNullOrEmpty(dr["lngSEID"].ToString()))
              {
                if (!sFunctionName.Contains("_NOSE"))
                {
                  addSEDetails(ds, Convert.ToInt32(dr["lngSEID"].ToString()), dbconn);
                }
              }
            }
            // The line number keys both the detail query and the single-cost lookup below.
            lngHoldLineNo = long.Parse(dr["lngLineNumber"].ToString());
            DataSetInvoiceReports.tblInvoiceLineItemRow tempTableRow3 = ds.tblInvoiceLineItem.NewtblInvoiceLineItemRow();
                          
            for(int i = 0; i < dr.FieldCount; i++)
            {
              // dblOverage is the last column of the case-2 query, so this runs after dblPrice has
              // already been copied by position and replaces it with clicks × overage rate. For
              // example, 1500 clicks at 0.012 gives a price of 18.
              if (dr.GetName(i) == "dblOverage")
              {
                tempTableRow3["dblPrice"] = Convert.ToInt32(dr["lngClicksToBill"].ToString()) * double.Parse(dr["dblOverage"].ToString());
              }
              else
              {
                tempTableRow3[i] = dr.GetValue(i);
              }
            }
            // With _NODETAIL no detail rows are added to the dataset; dblAvgCost comes from one
            // dblCost lookup for the line and stays unset when that lookup is empty.
            if (sFunctionName.Contains("_NODETAIL"))
            {
              string strUncost = db.getDataField2(string.Format("SELECT dblCost FROM tblInvoiceLineItemDetail WHERE (((tblInvoiceLineItemDetail.lngLineNumber)={0}))", lngHoldLineNo));
              if (!string.IsNullOrEmpty(strUncost)) {
                tempTableRow3["dblAvgCost"] = double.Parse(strUncost);
              }
            }
            else 
            {
              //tblInvoiceLineItemDetail
              sSQL = "SELECT tblInvoiceLineItemDetail.lngLineNumber, tblInvoiceLineItemDetail.strSerialNumber, tblInvoiceLineItemDetail.strWarehouseID, tblInvoiceLineItemDetail.dblQuantity, tblInvoiceLineItemDetail.dblCost, tblInvoiceLineItemDetail.dblPrice, tblInvoiceLineItemDetail.dblPriceConverted FROM tblInvoiceLineItemDetail ";
              //where
              sSQL += string.Format("WHERE (((tblInvoiceLineItemDetail.lngLineNumber)={0}))", lngHoldLineNo);
              // Runs on cmdTemp because dr, the line-item reader on cmd, is still open.
              drTemp = db.getDataReader(cmdTemp, sSQL);
              while (drTemp.Read()) 
              {
                DataSetInvoiceReports.tblInvoiceLineItemDetailRow tempTableLINEITEMDETAILrow = ds.tblInvoiceLineItemDetail.NewtblInvoiceLineItemDetailRow();
                                
                for (int i = 0; i < drTemp.FieldCount; i++) 
                {
                  tempTableLINEITEMDETAILrow[i] = drTemp.GetValue(i);
                     
                }
                // Overwritten on every detail row, so the line's dblAvgCost is the last detail
                // row's cost; for costs 12 then 15 it becomes 15.
                dblUnitCost = double.Parse(drTemp["dblCost"].ToString());
                ds.tblInvoiceLineItemDetail.AddtblInvoiceLineItemDetailRow(tempTableLINEITEMDETAILrow);
                // Serial numbers are gathered as "S1;S2;" and the trailing semicolon is cut off
                // before they are stored.
                sSerialNos += string.Format("{0};", drTemp["strSerialNumber"].ToString());
              }
              drTemp.Close();
              tempTableRow3["dblAvgCost"] = dblUnitCost;
            }
            // Reads dblAvgCost and dblQS back from the row; both must hold numeric values here for
            // the conversions to succeed.
            dblAvgCostAll += Convert.ToDouble(tempTableRow3["dblAvgCost"]) * Convert.ToDouble(tempTableRow3["dblQS"]);
            if (!string.IsNullOrEmpty(sSerialNos))
            {
              // Removes only the last character; for example, "S1;S2;" becomes "S1;S2".
              tempTableRow3["SerialNumbersAll"] = sSerialNos.Remove(sSerialNos.Length - 1);
            }
            ds.tblInvoiceLineItem.AddtblInvoiceLineItemRow(tempTableRow3);
          }
          dr.Close();

          //tblInvoiceLineItemDiscount
          sSQL = "SELECT tblInvoiceLineItemDiscount.strDescription, tblInvoiceLineItemDiscount.dblRate, tblInvoiceLineItemDiscount.dblAmount, tblInvoiceLineItemDiscount.lngLineNumber ";
          //inner
          sSQL += string.Format("FROM tblInvoiceLineItem INNER JOIN tblInvoiceLineItemDiscount ON tblInvoiceLineItem.lngLineNumber = tblInvoiceLineItemDiscount.lngLineNumber WHERE (((tblInvoiceLineItem.strInvoiceNumber)='{0}'))", sLineNoSQL);

          // Discounts are matched to the invoice through a join on line numbers, so only discounts
          // on this invoice's line items are read.
          dr = db.getDataReader(cmd, sSQL);
          while (dr.Read()) 
          {
            DataSetInvoiceReports.tblDiscountRow tempTableDISCOUNTrow = ds.tblDiscount.NewtblDiscountRow();
            
            for (int i = 0; i < dr.FieldCount; i++) 
            {
              tempTableDISCOUNTrow[i] = dr.GetValue(i);
            }
            ds.tblDiscount.AddtblDiscountRow(tempTableDISCOUNTrow);
          }
          dr.Close();

          //tblInvoiceOC
          sSQL = string.Format("SELECT tblInvoiceOC.dblAmount, tblInvoiceOC.strDescription, tblInvoiceOC.dblPriceConverted FROM tblInvoiceOC WHERE (((tblInvoiceOC.strInvoiceNumber)='{0}'))", sLineNoSQL);

          // The other-charges query does not select the invoice number, so it is set after the
          // positional copy to tie each row to its invoice.
          dr = db.getDataReader(cmd, sSQL);
          while (dr.Read()) 
          {
            DataSetInvoiceReports.tblOtherChargesRow tempTableOTHERCHARGESrow = ds.tblOtherCharges.NewtblOtherChargesRow();
            for (int i = 0; i < dr.FieldCount; i++) 
            {
              tempTableOTHERCHARGESrow[i] = dr.GetValue(i);
            }
            tempTableOTHERCHARGESrow["strInvoiceNumber"] = sLineNo;
            ds.tblOtherCharges.AddtblOtherChargesRow(tempTableOTHERCHARGESrow);
          }
          dr.Close();

          // sGroupType comes from the header's strType; only "SB" invoices read expenses, tasks
          // and expense taxes.
          if (sGroupType == "SB")
          {
            //tblInvoiceService
            sSQL = "SELECT tblExpenseTypes.strName, tblInvoiceExpenses.strDescription, tblInvoiceExpenses.dblCost, tblInvoiceExpenses.dblPrice, tblInvoiceExpenses.dblTax, tblInvoiceExpenses.lngTaxCategoryID, tblInvoiceExpenses.ysnContract, tblInvoiceExpenses.lngExpenseTypeID, tblInvoiceExpenses.dblPriceConverted, tblInvoiceExpenses.dQuantity, tblInvoiceExpenses.dRetailPrice ";
            //inner
            sSQL += "FROM tblInvoiceExpenses INNER JOIN tblExpenseTypes ON tblInvoiceExpenses.lngExpenseTypeID = tblExpenseTypes.lngExpenseTypeID ";
            //where
            sSQL += string.Format("WHERE (((tblInvoiceExpenses.strInvoiceNumber)='{0}'))", sLineNoSQL);
            dr = db.getDataReader(cmd, sSQL);
            while (dr.Read()) 
            {
              DataSetInvoiceReports.tblExpensesRow tempTableSERVICEtRow = ds.tblExpenses.NewtblExpensesRow();
                          
              for(int i = 0; i < dr.FieldCount; i++)
              {
                tempTableSERVICEtRow[i] = dr.GetValue(i);
              }
              tempTableSERVICEtRow["strInvoiceNumber"] = sLineNo;

              // Sum of expense costs for this invoice, written to dblTotalExpenseCost at the end
              // of the loop body.
              dblExpenseCost += Convert.ToDouble(tempTableSERVICEtRow["dblCost"]);


              ds.tblExpenses.AddtblExpensesRow(tempTableSERVICEtRow);
            }
            dr.Close();

            if (!sFunctionName.Contains("_NOTASK"))
            {
              //tblTask
              if (db.iDatabaseType == 1) //Access
              {
                sSQL = "SELECT DISTINCTROW tblServiceTask.strServiceTaskNumber AS TaskNumber, [tblServiceTaskType].[strDescription] & '--' & [tblServiceTask].[memDescription] AS TaskDescription, tblServiceTask.memWorkPerformed AS WorkPerformed, tblServiceTask.ysnPMPerformed AS PMDone, tblServiceTaskType.strDescription AS ServiceType, tblServiceEquipment.strSerialNumber AS SerialNo, tblServiceEquipment.strDescription AS SUDescription, tblServiceRequest.dtmServiceRequestStartDate AS RequestDate, tblServiceTask.dtmServiceTaskEndDate AS ServiceDate, IIf(IsNull([strModelClass]),'',[strModelClass] & '/' & [strModelNumber]) AS ModelNo, tblServiceRequest.strSalesOrderNumber AS ReqSO, tblServiceTask.lngSECID, tblServiceTask.strLabourRateID, tblServiceTask.intLabourIncludedFlag, tblServiceTask.strInvoiceNumber, tblRequester.FirstName, tblRequester.LastName ";
              }
              else
              {
                sSQL = "SELECT tblServiceTask.strServiceTaskNumber AS TaskNumber, [tblServiceTaskType].[strDescription] + '--' + [tblServiceTask].[memDescription] AS TaskDescription, tblServiceTask.memWorkPerformed AS WorkPerformed, tblServiceTask.ysnPMPerformed AS PMDone, tblServiceTaskType.strDescription AS ServiceType, tblServiceEquipment.strSerialNumber AS SerialNo, tblServiceEquipment.strDescription AS SUDescription, tblServiceRequest.dtmServiceRequestStartDate AS RequestDate, tblServiceTask.dtmServiceTaskEndDate AS ServiceDate, CASE WHEN ([strModelClass] = null) Then '' else ([strModelClass] + '/' + [strModelNumber]) end AS ModelNo, tblServiceRequest.strSalesOrderNumber AS ReqSO, tblServiceTask.lngSECID, tblServiceTask.strLabourRateID, tblServiceTask.intLabourIncludedFlag, tblServiceTask.strInvoiceNumber, tblRequester.FirstName, tblRequester.LastName ";
              }
              //inner
              sSQL += "FROM tblInvoice INNER JOIN ((tblMCMN RIGHT JOIN tblServiceEquipment ON tblMCMN.lngMCMNID = tblServiceEquipment.lngMCMNID) RIGHT JOIN (tblServiceTaskType INNER JOIN ((tblRequester RIGHT JOIN tblServiceRequest ON tblRequester.RequesterID = tblServiceRequest.lngRequesterID) INNER JOIN tblServiceTask ON tblServiceRequest.lngServiceRequestID = tblServiceTask.lngServiceRequestID) ON tblServiceTaskType.lngServiceTaskTypeID = tblServiceTask.lngServiceTaskTypeID) ON tblServiceEquipment.lngSEID = tblServiceTask.lngSEID) ON tblInvoice.strInvoiceNumber = tblServiceTask.strInvoiceNumber ";
              //where
              sSQL += string.Format("WHERE (((tblInvoice.strInvoiceNumber)='{0}'))", sLineNoSQL);
              dr = db.getDataReader(cmd, sSQL);
              while (dr.Read()) 
              {
                DataSetInvoiceReports.tblTaskRow tempTableTASKrow = ds.tblTask.NewtblTaskRow();
                for (int i = 0; i < dr.FieldCount; i++) 
                {
                  // FirstName and LastName are selected but not copied, so their positions in the
                  // task row are left unset.
                  if (dr.GetName(i) != "FirstName" && dr.GetName(i) != "LastName")
                  {
                    tempTableTASKrow[i] = dr.GetValue(i);
                  }
                }
                ds.tblTask.AddtblTaskRow(tempTableTASKrow);
              }
              dr.Close();
            }
          }

          //tblCustomer
          sSQL = "SELECT tblCustomers.CustomerID, tblCustomers.CompanyName, tblCustomers.TypeofCustomer, tblCustomers.Address1, tblCustomers.Address2, tblCustomers.City, tblCustomers.ZipCode, tblCustomers.Country, tblCustomers.strRegionID, tblCustomers.EMail, tblTaxGroups.GroupCode, tblCustomers.DiscountPercent, tblCustomers.Active, tblCustomers.Comments, tblCustomers.ysnCreditHold, tblCustomers.strHeldBy, tblCustomers.dtmHeldDate, tblPaymentTerms.PaymentTerm, tblCustomers.Phone, tblCustomers.Fax, tblCustomers.OtherPhone, tblCustomers.CreditLimit, tblCustomers.strAttention, tblCustomers.State, tblCustomers.strSalesperson, tblPaymentTypes.strMethod, tblCustomers.dtmStartDate, tblCustomers.strWebsite, ";
          sSQL += "tblCustomers_1.CustomerID AS ShiptoCustomerID, tblCustomers_1.CompanyName AS ShiptoCompanyName, tblCustomers_1.TypeofCustomer AS ShiptoTypeofCustomer, tblCustomers_1.Address1 AS ShiptoAddress1, tblCustomers_1.Address2 AS ShiptoAddress2, tblCustomers_1.City AS ShiptoCity, tblCustomers_1.ZipCode AS ShiptoZipCode, tblCustomers_1.Country AS ShiptoCountry, tblCustomers_1.strRegionID AS ShiptostrRegionID, tblCustomers_1.EMail AS ShiptoEMail, tblTaxGroups_1.GroupCode AS ShiptoGroupCode, tblCustomers_1.DiscountPercent AS ShiptoDiscountPercent, tblCustomers_1.Active AS ShiptoActive, tblCustomers_1.Comments AS ShiptoComments, tblCustomers_1.ysnCreditHold AS ShiptoysnCreditHold, tblCustomers_1.strHeldBy AS ShiptostrHeldBy, tblCustomers_1.dtmHeldDate AS ShiptodtmHeldDate, tblCustomers_1.Phone AS ShiptoPhone, tblCustomers_1.Fax AS ShiptoFax, tblCustomers_1.OtherPhone AS ShiptoOtherPhone, tblCustomers_1.CreditLimit AS ShiptoCreditLimit, tblCustomers_1.strAttention AS ShiptostrAttention, " +
            "tblCustomers_1.State AS ShiptoState, tblCustomers_1.strSalesperson AS ShiptostrSalesperson, tblPaymentTypes_1.strMethod AS ShiptostrMethod, tblCustomers_1.intBillingMethod AS ShiptointBillingMethod, tblCustomers_1.dtmStartDate AS ShiptodtmStartDate, tblCustomers_1.strWebsite AS ShiptostrWebsite, tblRegion.strRegionName, tblTechnicianZone.strDescription AS TechZone, tblZone.strDescription AS BillingZone, tblRegion_1.strRegionName AS ShiptoRegionName, tblTechnicianZone.strDescription AS ShipttoTechZone, tblZone_1.strDescription AS ShiptoBillingZone";
          sSQL += " FROM (((tblZone RIGHT JOIN (tblTechnicianZone RIGHT JOIN (tblRegion RIGHT JOIN (tblPaymentTerms RIGHT JOIN (tblTaxGroups RIGHT JOIN ((tblCustomers LEFT JOIN tblPaymentTypes ON tblCustomers.lngPaymentTypeID = tblPaymentTypes.lngPaymentTypeID) INNER JOIN (((tblPaymentTerms AS tblPaymentTerms_1 RIGHT JOIN (tblInvoice INNER JOIN tblCustomers AS tblCustomers_1 ON tblInvoice.strShipTo = tblCustomers_1.CustomerID) ON tblPaymentTerms_1.PaymentTerm = tblCustomers_1.strDefaultPaymentTerm) LEFT JOIN tblPaymentTypes AS tblPaymentTypes_1 ON tblCustomers_1.lngPaymentTypeID = tblPaymentTypes_1.lngPaymentTypeID) LEFT JOIN tblTaxGroups AS tblTaxGroups_1 ON tblCustomers_1.TaxGroupID = tblTaxGroups_1.GroupID) ON tblCustomers.CustomerID = tblInvoice.strBillTo) ON tblTaxGroups.GroupID = tblCustomers.TaxGroupID) ON tblPaymentTerms.PaymentTerm = tblCustomers.strDefaultPaymentTerm) ON tblRegion.strRegionID = tblCustomers.strRegionID) ON tblTechnicianZone.strZoneID = tblRegion.strTechnicianZoneID) ON tblZone.strZoneID = tblRegion.strZoneID) LEFT JOIN tblRegion AS tblRegion_1 ON tblCustomers_1.strRegionID = tblRegion_1.strRegionID) LEFT JOIN tblZone AS tblZone_1 ON tblRegion_1.strZoneID = tblZone_1.strZoneID) LEFT JOIN tblTechnicianZone AS tblTechnicianZone_1 ON tblRegion_1.strTechnicianZoneID = tblTechnicianZone_1.strZoneID ";
          sSQL += string.Format("WHERE (((tblInvoice.strInvoiceNumber)='{0}'))", sLineNoSQL);
          dr = db.getDataReader(cmd, sSQL);
          while (dr.Read())
          {
            DataSetInvoiceReports.tblCustomerRow tempTableCUSTOMERrow = ds.tblCustomer.NewtblCustomerRow();
            for (int i = 0; i < dr.FieldCount; i++) 
            {
              tempTableCUSTOMERrow[i] = dr.GetValue(i);
            }
            // As with other charges, the invoice number is not selected and is set after the copy.
            tempTableCUSTOMERrow["strInvoiceNumber"] = sLineNo;
            ds.tblCustomer.AddtblCustomerRow(tempTableCUSTOMERrow);
          }
          dr.Close();

          //tblTax
          sSQL = string.Format("SELECT tblInvoiceTaxDetail.strTaxName, tblInvoiceTaxDetail.dblTaxRate, tblInvoiceTaxDetail.dblTax FROM tblInvoiceTaxDetail WHERE (((tblInvoiceTaxDetail.strInvoiceNumber)='{0}'))", sLineNoSQL);

          // Invoice-level tax rows; the line-item, expense and other-charge taxes below go into
          // the same tblTax table, each tagged with the invoice number.
          dr = db.getDataReader(cmd, sSQL);
          while (dr.Read()) {
            DataSetInvoiceReports.tblTaxRow tempTableTAXrow = ds.tblTax.NewtblTaxRow();
            for (int i = 0; i < dr.FieldCount; i++) {
              tempTableTAXrow[i] = dr.GetValue(i);
            }
            tempTableTAXrow["strInvoiceNumber"] = sLineNo;
            ds.tblTax.AddtblTaxRow(tempTableTAXrow);
          }
          dr.Close();

          //tblInvoiceLineItemTaxDetail
          sSQL = "SELECT tblInvoiceLineItemTaxDetail.strTaxName, tblInvoiceLineItemTaxDetail.dblTaxRate, tblInvoiceLineItemTaxDetail.dblTax ";
          //inner
          sSQL += "FROM tblInvoiceLineItem INNER JOIN tblInvoiceLineItemTaxDetail ON tblInvoiceLineItem.lngLineNumber = tblInvoiceLineItemTaxDetail.lngLineNumber ";
          //where
          sSQL += string.Format("WHERE (((tblInvoiceLineItem.strInvoiceNumber)='{0}'))", sLineNoSQL);

          dr = db.getDataReader(cmd, sSQL);
          while (dr.Read()) {
            DataSetInvoiceReports.tblTaxRow tempTableTAXrow = ds.tblTax.NewtblTaxRow();
            for (int i = 0; i < dr.FieldCount; i++) {
              tempTableTAXrow[i] = dr.GetValue(i);
            }
            tempTableTAXrow["strInvoiceNumber"] = sLineNo;
            ds.tblTax.AddtblTaxRow(tempTableTAXrow);
          }
          dr.Close();

          //tblInvoiceExpTaxDetail
          if (sGroupType == "SB")
          {
            sSQL = "SELECT tblInvoiceExpTaxDetail.strTaxName, tblInvoiceExpTaxDetail.dblTaxRate, tblInvoiceExpTaxDetail.dblTax ";
            //inner
            sSQL += "FROM tblInvoiceExpenses INNER JOIN tblInvoiceExpTaxDetail ON tblInvoiceExpenses.lngExpID = tblInvoiceExpTaxDetail.lngExpID ";
            //where
            sSQL += string.Format("WHERE (((tblInvoiceExpenses.strInvoiceNumber)='{0}'))", sLineNoSQL);

            dr = db.getDataReader(cmd, sSQL);
            while (dr.Read()) {
              DataSetInvoiceReports.tblTaxRow tempTableTAXrow = ds.tblTax.NewtblTaxRow();
              for (int i = 0; i < dr.FieldCount; i++) {
                tempTableTAXrow[i] = dr.GetValue(i);
              }
              tempTableTAXrow["strInvoiceNumber"] = sLineNo;
              ds.tblTax.AddtblTaxRow(tempTableTAXrow);
            }
            dr.Close();
          }

          //tblInvoiceOCTaxDetail
          sSQL = "SELECT tblInvoiceOCTaxDetail.strTaxName, tblInvoiceOCTaxDetail.dblTaxRate, tblInvoiceOCTaxDetail.dblTax ";
          //inner
          sSQL += "FROM tblInvoiceOC INNER JOIN tblInvoiceOCTaxDetail ON tblInvoiceOC.lngOCID = tblInvoiceOCTaxDetail.lngOCID ";
          //where
          sSQL += string.Format("WHERE (((tblInvoiceOC.strInvoiceNumber)='{0}'))", sLineNoSQL);

          dr = db.getDataReader(cmd, sSQL);
          while (dr.Read()) {
            DataSetInvoiceReports.tblTaxRow tempTableTAXrow = ds.tblTax.NewtblTaxRow();
            for (int i = 0; i < dr.FieldCount; i++) {
              tempTableTAXrow[i] = dr.GetValue(i);
            }
            tempTableTAXrow["strInvoiceNumber"] = sLineNo;
            ds.tblTax.AddtblTaxRow(tempTableTAXrow);
          }
          dr.Close();


          //tblInvoicePayments
          if (!sFunctionName.Contains("_NOPAY"))
          {
            sSQL = "SELECT tblInvoicePayments.strInvoiceNumber, tblInvoicePayments.dtmPaymentDate, tblInvoicePayments.dblAmount, tblPaymentTypes.strMethod, tblInvoicePayments.strReference ";
            //inner
            sSQL += "FROM tblPaymentTypes INNER JOIN tblInvoicePayments ON tblPaymentTypes.lngPaymentTypeID = tblInvoicePayments.lngPaymentTypeID ";
            //where
            sSQL += string.Format("WHERE (((tblInvoicePayments.strInvoiceNumber)='{0}'))", sLineNoSQL);

            dr = db.getDataReader(cmd, sSQL);
            while (dr.Read()) {
              DataSetInvoiceReports.tblInvoicePaymentsRow tempRow = ds.tblInvoicePayments.NewtblInvoicePaymentsRow();
              for (int i = 0; i < dr.FieldCount; i++) {
                tempRow[i] = dr.GetValue(i);
                tempRow["strSalesman"] = strSalesperson;
                
              }
              ds.tblInvoicePayments.AddtblInvoicePaymentsRow(tempRow);
            }
            dr.Close();
          }
          // Adds the header's equipment. If a line item already added the same ID, addSEDetails
          // does nothing.
          if (!sFunctionName.Contains("_NOSE"))
          {
            addSEDetails(ds, lngSEID, dbconn);
          }

          if (lngSECID != 0) {
            // Guards against a reader left open by an earlier branch before cmd is used again.
            if (!dr.IsClosed) {
              dr.Close();
            }

            dr = db.getDataReader(cmd, string.Format("SELECT * FROM tblServiceEquipmentContract WHERE lngSECID={0}", lngSECID));
            // Reads the first matching contract row; HasRows tells whether the contract exists
            // before its dates are copied.
            dr.Read();
            if (dr.HasRows) {
              // Contract dates go onto the invoice row already added for this invoice; when the
              // header was filtered out, there is none to update.
              DataRow[] invRows = ds.tblInvoice.Select(string.Format("strInvoiceNumber= '{0}'", sLineNoSQL));

              if (invRows.Length > 0) {
                invRows[0].SetField("ContractStartDate", dr["dtmStartDate"]);
                invRows[0].SetField("ContractEndDate", dr["dtmEndDate"]);
              }
            }
            dr.Close();

          }

          //get the Total Cost
          DataRow[] drInvoiceRow = ds.tblInvoice.Select(string.Format("strInvoiceNumber= '{0}'", sLineNoSQL));
          if (drInvoiceRow.Length > 0)
          {
            drInvoiceRow[0].SetField("dblTotalCost", dblAvgCostAll);
            drInvoiceRow[0].SetField("iVoidMethod", bValidInvoice ? 0 : 99);
            drInvoiceRow[0].SetField("dblTotalExpenseCost", dblExpenseCost);
          }
              
        }
        catch (Exception ex) 
        {
          // The error is logged with the invoice context, and the sections after the failing step
          // are skipped for this invoice only.
          Program.WriteError(string.Format("InvoiceCommon.doXML {0}", ex.Message));
        }
      }

      // In sales-analysis mode, invoices marked 99 (no matching line items) are deleted. Deleting
      // a row that was only added removes it from the table, so it is not written to the XML; its
      // child rows in other tables remain.
      if (sFunctionName.Contains("_SALESANALYSISHAMMEL"))
      {
        DataRow[] drInvDeleteRow = ds.tblInvoice.Select(string.Format("iVoidMethod = {0}", 99));
        foreach(var row in drInvDeleteRow)
          row.Delete();
      }

      // The first settings row fills the miscellaneous row by column position: 0 aging date, 1
      // start date, 2 end date, 3 labor burden. Empty strings leave a column unset.
      if (dsRecords.tblSettings.Rows.Count > 0)
      {
        DataSetInvoiceReports.tblMiscellaneousRow tempTableMISCELLANEOUSrow = ds.tblMiscellaneous.NewtblMiscellaneousRow();
        if (!string.IsNullOrEmpty(dsRecords.tblSettings[0].agingdate))
        {
          tempTableMISCELLANEOUSrow[0] = Convert.ToDateTime(dsRecords.tblSettings[0].agingdate);
        }
        if (!string.IsNullOrEmpty(dsRecords.tblSettings[0].startdate))
        {
          tempTableMISCELLANEOUSrow[1] = Convert.ToDateTime(dsRecords.tblSettings[0].startdate);
        }
        if (!string.IsNullOrEmpty(dsRecords.tblSettings[0].enddate))
        {
          tempTableMISCELLANEOUSrow[2] = Convert.ToDateTime(dsRecords.tblSettings[0].enddate);
        }
        if (!string.IsNullOrEmpty(dsRecords.tblSettings[0].laborburden))
        {
          tempTableMISCELLANEOUSrow[3] = long.Parse(dsRecords.tblSettings[0].laborburden);
        }
        ds.tblMiscellaneous.AddtblMiscellaneousRow(tempTableMISCELLANEOUSrow);
      }
      if (ds != null) 
      {
        string sFolder = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetAssembly(typeof(Program)).CodeBase).Remove(0, 6);
        // An unset folder falls back to the program's own directory, and an unset or
        // "dashboardInventory" file name becomes "dashboardService".
        if (Program.sListeningFolder == string.Empty || Program.sListeningFolder == null)
        {
          Program.sListeningFolder = sFolder;
        }
        if (Program.sSharedFileName == string.Empty || Program.sSharedFileName == null || Program.sSharedFileName == "dashboardInventory")
        {
          Program.sSharedFileName = "dashboardService";
        }
        // FileMode.Create overwrites any existing file, and WriteSchema embeds the schema so the
        // file can be read back into a typed dataset.
        using (System.IO.FileStream fs = new System.IO.FileStream(string.Format("{0}{1}.xml", Program.sListeningFolder + "\\", Program.sSharedFileName), System.IO.FileMode.Create)) 
        {
          ds.WriteXml(fs, System.Data.XmlWriteMode.WriteSchema);
        }
        // The shared connection is disposed only here, after every invoice has been read and the
        // file written.
        dbconn.Dispose();
        cmd.Dispose();
        ds.Dispose();
      }
    }
         
    /// <summary>
    /// Adds one tblServiceEquipment row for lngSEID unless that ID is already in the dataset, using
    /// its own command on the caller's open connection. A ConstraintException is handled here by
    /// closing the reader; any other exception reaches the caller's per-invoice catch.
    /// </summary>
    private static void addSEDetails(DataSetInvoiceReports ds, long lngSEID, OleDbConnection dbConn) 
    {
      string sSQLTemp = "";
      OleDbCommand cmd = new OleDbCommand();
      cmd.Connection = dbConn;
      OleDbDataReader dr = null;
      try 
      {
        // Called before db.tblSE_FieldList is read, since that list starts the SELECT below.
        db.getSE_FieldList();
        // This lookup is what prevents duplicates when the same equipment is referenced by several
        // line items or invoices.
        DataRow[] drCheckSE = ds.tblServiceEquipment.Select(string.Format("lngSEID={0}", lngSEID));
        if (drCheckSE.Length == 0) 
        {
          // Model class and number follow the field list, so the typed table must place them after
          // the equipment columns. The inner join means equipment without a tblMCMN row returns
          // nothing.
          sSQLTemp = string.Format("SELECT {0}, tblMCMN.strModelClass, tblMCMN.strModelNumber ", db.tblSE_FieldList);
          sSQLTemp += "FROM tblMCMN INNER JOIN tblServiceEquipment ON tblMCMN.lngMCMNID = tblServiceEquipment.lngMCMNID ";
          sSQLTemp += string.Format("WHERE (((tblServiceEquipment.lngSEID)={0}))", lngSEID);
          dr = db.getDataReader(cmd, sSQLTemp);
          // Only the first matching row is copied; HasRows is true when the query returned any
          // rows.
          dr.Read();
          if (dr.HasRows) 
          {
            DataSetInvoiceReports.tblServiceEquipmentRow tempTableSERVICEEQUIPMENTrow = ds.tblServiceEquipment.NewtblServiceEquipmentRow();
            for (int i = 0; i < dr.FieldCount; i++) {
              tempTableSERVICEEQUIPMENTrow[i] = dr.GetValue(i);
            }
            ds.tblServiceEquipment.AddtblServiceEquipmentRow(tempTableSERVICEEQUIPMENTrow);
          }
          dr.Close();
        }
      }
      catch (System.Data.ConstraintException) 
      {
        dr.Close();
      }
    }
  }
}
