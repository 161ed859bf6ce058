/*
 * Turns a report selection into a set of record keys and hands them to the generator for the
 * report's category and function name. doProcessReport reads settings and filter rows from
 * StandardReport.index and looks up the report's row in tblReport. From that row's date field,
 * date identifier, status type and range type it builds SELECT, WHERE and GROUP BY text, and it
 * loads the query results into tblRecords before dispatching. One connection and one OleDbCommand
 * serve every query, so each reader is closed before the next query runs.
 * doProcessReportForDashboard loads service task IDs or inventory item numbers with fixed queries
 * and calls the matching generator.
 */
namespace ZenriLia
{
  using System;
  using System.Data;
  using System.Data.OleDb;
  using System.IO;

  /// <summary>
  /// Holds no state of its own. The values it shares with the rest of the program are read from
  /// Program (install folder, listening folder, shared file name) and db (connection string,
  /// database type, reader helper).
  /// </summary>
  internal class Standard
  {
    /// <summary>
    /// When ysnXMLDataset is false, only the two console messages are written. When it is true, the
    /// index file must exist, because FileMode.Open throws otherwise. It must also hold a
    /// tblSettings row, because every later step reads the report name, dates and burden through
    /// tblSettings[0].
    /// </summary>
    public static void doProcessReport(bool ysnXMLDataset)
    {
      // These locals carry the tblReport configuration through three switches (date field, date
      // identifier plus status, range type), then into the query and the dispatch. ysnInvAll,
      // joinTechTimes, isPaymentDate and checkActiveContract are flags that an earlier switch sets
      // and a later step reads. clearFilterIDs is set by the range-type switch and read while
      // records are loaded.
      double laborBurden = 0.0;
      int dateIdentifier = 0;
      int extended = 0;
      int dateRangeField = 0;
      int statusType = 0;
      string category = "";
      string rangeType = "";
      string sqlSelect = "";
      string sqlWhere = "";
      string dateField = "";
      string secondDateField = "";
      string filterField = "";
      string quote = "";
      string functionName = "";
      string groupBy = "";
      string dateDelimiter = "";
      bool ysnInvAll = false;
      bool joinTechTimes = false;
      bool clearFilterIDs = false;
      string strFilterIDs = "";
      bool checkActiveContract = false;
      string paymentDateWhere = "";
      bool isPaymentDate = false;
      Console.WriteLine("Generating report data....please wait.  This could take several minutes depending on the report that you have selected.");
      Console.WriteLine("\n");
      if (ysnXMLDataset)
      {
        DataSetStandardReport standardReport = new DataSetStandardReport();
        // The dataset is filled before any database work, because the report name used to find the
        // configuration comes from its first tblSettings row.
        FileStream stream = new FileStream(Program.sInstallDir + @"\StandardReport.index", FileMode.Open);
        try
        {
          standardReport.ReadXml(stream);
        }
        finally
        {
          // Closing in the finally block releases the index file even when ReadXml throws on
          // malformed content.
          stream.Close();
          stream.Dispose();
        }
        // This connection and command are reused for the configuration lookup, the record query,
        // the accessory query and the per-record contract checks. db.getDataReader runs the given
        // SQL text on the command and returns the reader.
        OleDbConnection connection = new OleDbConnection(db.ConnectionString);
        connection.Open();
        OleDbCommand command = new OleDbCommand();
        command.Connection = connection;
        OleDbDataReader reader = null;
        // Single quotes in the report name are doubled so the name stays inside the SQL string
        // literal, so Tech's Hours becomes Tech''s Hours. The join supplies CategoryName, which
        // later selects both the query shape and the generator.
        reader = db.getDataReader(command, string.Format("SELECT tblReport.*, tblReportCategory.CategoryName FROM tblReportCategory INNER JOIN tblReport ON tblReportCategory.Category = tblReport.lngCategoryID WHERE sReportPath = '{0}'", standardReport.tblSettings[0].reportname.Replace("'", "''")));
        // Read positions on the first row, so when several reports share the same path, the fields
        // below come from the first one returned.
        reader.Read();
        // An unconfigured report prints a message and waits for Enter. It then falls through to
        // the disposals at the end without writing any output file.
        if (!reader.HasRows)
        {
          reader.Close();
          Console.WriteLine($"Report name '{standardReport.tblSettings[0].reportname}' is not configured in your database.");
          Console.WriteLine("\n");
          Console.ReadLine();
        }
        else
        {
          // Each number is converted from its text form. A NULL column becomes an empty string
          // through ToString, so it makes Convert.ToInt32 throw FormatException, as does
          // non-numeric text.
          extended = Convert.ToInt32(reader["lngExtended"].ToString());
          dateIdentifier = Convert.ToInt32(reader["lngDateIdentifier"].ToString());
          category = reader["CategoryName"].ToString();
          rangeType = reader["RangeType"].ToString();
          dateRangeField = Convert.ToInt32(reader["lngDateRangeField"].ToString());
          statusType = Convert.ToInt32(reader["lngStatusType"].ToString());
          // Upper-casing lets the later StartsWith and Contains checks, which are written in upper
          // case, match however the name is stored in the table.
          functionName = reader["FunctionName"].ToString().ToUpper();
          // The reader must be closed here, because the same command runs the record query next.
          reader.Close();
          // Names starting with ERROR_ skip the whole query stage and keep whatever tblRecords the
          // index supplied. Only the Miscellaneous branch below handles them, and the no-data file
          // is never written for them.
          if (!functionName.StartsWith("ERROR_"))
          {
            // A non-empty RangeType from the database overwrites sFilterType on every filter row
            // read from the index, so each filter row carries the configured range type.
            if (!string.IsNullOrEmpty(rangeType))
            {
              foreach (DataRow row in standardReport.tblFilter.Select())
              {
                row["sFilterType"] = rangeType;
              }
            }
            // Maps the configured date-range value to the column the date condition tests.
            // SEC_EndDate and Task_Travel_StartDate also set secondDateField for the two-column
            // identifiers. Task_Labour_StartDate sets ysnInvAll and joinTechTimes,
            // Task_Travel_StartDate sets joinTechTimes, and Invoice_PaymentDate sets
            // isPaymentDate. A value with no case leaves dateField empty, which skips the
            // date-identifier switch entirely.
            switch (((Enumerations.DateRangeEnum) dateRangeField))
            {
              case Enumerations.DateRangeEnum.Request_StartDate:
                dateField = "tblServiceRequest.dtmServiceRequestStartDate";
                break;

              case Enumerations.DateRangeEnum.Request_EndDate:
                dateField = "tblServiceRequest.dtmServiceRequestEndDate";
                break;

              case Enumerations.DateRangeEnum.Task_CreatedDate:
                dateField = "tblServiceTask.dtmServiceTaskCreatedDate";
                break;

              case Enumerations.DateRangeEnum.Task_ScheduledDate:
                dateField = "tblServiceTask.dtmServiceTaskScheduledDate";
                break;

              case Enumerations.DateRangeEnum.Task_StartDate:
                dateField = "tblServiceTask.dtmServiceTaskStartDate";
                break;

              case Enumerations.DateRangeEnum.Task_EndDate:
                dateField = "tblServiceTask.dtmServiceTaskEndDate";
                break;

              case Enumerations.DateRangeEnum.Tech_Travel_StartDate:
                dateField = "tblServiceTaskTech.dtmTravelStartDate";
                break;

              case Enumerations.DateRangeEnum.Invoice_Date:
                dateField = "tblInvoice.dtmDate";
                break;

              case Enumerations.DateRangeEnum.SEC_StartDate:
                dateField = "tblServiceEquipmentContract.dtmStartDate";
                break;

              case Enumerations.DateRangeEnum.SEC_EndDate:
                dateField = "tblServiceEquipmentContract.dtmEndDate";
                secondDateField = "tblServiceEquipmentContract.dtmStartDate";
                break;

              case Enumerations.DateRangeEnum.SE_Meter_ReadingDate:
                dateField = "tblServiceEquipmentMeterReading.dtmReadingDate";
                break;

              case Enumerations.DateRangeEnum.Task_Labour_StartDate:
                dateField = "tblServiceTaskLabour.dtmStartDate";
                ysnInvAll = true;
                joinTechTimes = true;
                break;

              case Enumerations.DateRangeEnum.Invoice_PaymentDate:
                dateField = "tblInvoicePayments.dtmPaymentDate";
                isPaymentDate = true;
                break;

              case Enumerations.DateRangeEnum.SEC_Meter_BillingStart:
                dateField = "tblServiceEquipmentContractMeterBilling.dtmBillingStart";
                break;

              case Enumerations.DateRangeEnum.Task_Travel_StartDate:
                dateField = "tblServiceTaskTravel.dtmStartDate";
                secondDateField = "tblServiceTaskLabour.dtmStartDate";
                joinTechTimes = true;
                break;

              case Enumerations.DateRangeEnum.PO_DateReceived:
                dateField = "tblPO.dtmDateReceived";
                break;

              case Enumerations.DateRangeEnum.SO_Date:
                dateField = "tblSalesOrder.dtmDate";
                break;

              case Enumerations.DateRangeEnum.WeightKits_Calibration:
                dateField = "tblWeightKits.dtmCalibration";
                break;

              case Enumerations.DateRangeEnum.WeightKits_CalibrationDue:
                dateField = "tblWeightKits.dtmCalibrationDue";
                break;

              case Enumerations.DateRangeEnum.CreditMemo_Date:
                dateField = "tblCreditMemo.dtmDate";
                break;
            }
            // Database type 1 gets the # delimiter that Access/Jet SQL uses around date literals,
            // and any other type gets single quotes. Dates in this method are written as
            // yyyy-MM-dd, so the text does not depend on the current culture.
            if (db.iDatabaseType == 1)
            {
              dateDelimiter = "#";
            }
            else
            {
              dateDelimiter = "'";
            }
            // Each date clause below opens one more parenthesis than it closes, which leaves the
            // WHERE group open so that a status condition can be appended as AND ...). For
            // example, BasicWhere on Task_StartDate with Task_Open gives WHERE
            // ((((tblServiceTask.dtmServiceTaskStartDate) = #d#)) AND tblServiceTask.ysnOpen <>
            // 0). That is four opens against one, two and one closes, so the text balances.
            if (!string.IsNullOrEmpty(dateField))
            {
              switch (((Enumerations.DateIdentifierEnum) dateIdentifier))
              {
                case Enumerations.DateIdentifierEnum.BasicWhere:
                  // BasicWhere matches the single day given by the aging date setting.
                  // Convert.ToDateTime throws if that setting is not a date.
                  sqlWhere = $"WHERE (((({dateField}) = {dateDelimiter}{Convert.ToDateTime(standardReport.tblSettings[0].agingdate).ToString("yyyy-MM-dd")}{dateDelimiter})) ";
                  break;

                // AgingDate relies on secondDateField, which is set by SEC_EndDate or
                // Task_Travel_StartDate. With SEC_EndDate it keeps contracts that started before
                // the aging date and end after it.
                case Enumerations.DateIdentifierEnum.AgingDate:
                  sqlWhere = $"WHERE (((({secondDateField}) < {dateDelimiter}{Convert.ToDateTime(standardReport.tblSettings[0].agingdate).ToString("yyyy-MM-dd")}{dateDelimiter}) AND ({dateField} > {dateDelimiter}{Convert.ToDateTime(standardReport.tblSettings[0].agingdate).ToString("yyyy-MM-dd")}{dateDelimiter})) ";
                  break;

                // When extended is 3, Between adds no date condition and sqlWhere stays empty.
                // Status branches that test for empty text then start their own WHERE.
                case Enumerations.DateIdentifierEnum.Between:
                  if (extended != 3)
                  {
                    sqlWhere = $"WHERE (((({dateField}) Between {dateDelimiter}{Convert.ToDateTime(standardReport.tblSettings[0].startdate).ToString("yyyy-MM-dd")}{dateDelimiter} And {dateDelimiter}{Convert.ToDateTime(standardReport.tblSettings[0].enddate).ToString("yyyy-MM-dd")}{dateDelimiter})) ";
                  }
                  break;

                // BetweenExt accepts a row when either of the two date columns falls in the range.
                // With Task_Travel_StartDate, that means the travel start date or the labour start
                // date.
                case Enumerations.DateIdentifierEnum.BetweenExt:
                  sqlWhere = $"WHERE (((({dateField}) Between {dateDelimiter}{Convert.ToDateTime(standardReport.tblSettings[0].startdate).ToString("yyyy-MM-dd")}{dateDelimiter} And {dateDelimiter}{Convert.ToDateTime(standardReport.tblSettings[0].enddate).ToString("yyyy-MM-dd")}{dateDelimiter}) or (({secondDateField}) Between {dateDelimiter}{Convert.ToDateTime(standardReport.tblSettings[0].startdate).ToString("yyyy-MM-dd")}{dateDelimiter} And {dateDelimiter}{Convert.ToDateTime(standardReport.tblSettings[0].enddate).ToString("yyyy-MM-dd")}{dateDelimiter})) ";
                  break;

                case Enumerations.DateIdentifierEnum.LabourBurden:
                  // The burden may be fractional, such as "12.5". No WHERE text is produced for
                  // this identifier.
                  laborBurden = double.Parse(standardReport.tblSettings[0].laborburden);
                  break;

                case Enumerations.DateIdentifierEnum.LabourBurdenExt:
                  if (extended != 3)
                  {
                    sqlWhere = $"WHERE (((({dateField}) Between {dateDelimiter}{Convert.ToDateTime(standardReport.tblSettings[0].startdate).ToString("yyyy-MM-dd")}{dateDelimiter} And {dateDelimiter}{Convert.ToDateTime(standardReport.tblSettings[0].enddate).ToString("yyyy-MM-dd")}{dateDelimiter})) ";
                  }
                  laborBurden = long.Parse(standardReport.tblSettings[0].laborburden);
                  break;
              }
            }
            // This runs before the status switch, so paymentDateWhere holds only the date
            // condition, with parentheses stripped and WHERE turned into AND. For example, WHERE
            // ((((tblInvoicePayments.dtmPaymentDate) Between 'a' And 'b')) becomes AND
            // tblInvoicePayments.dtmPaymentDate Between 'a' And 'b'. It is later passed to
            // PaymentsCommon.
            if (isPaymentDate)
            {
              paymentDateWhere = sqlWhere.Replace("(", "").Replace(")", "").Replace("WHERE", "AND");
            }
            // Adds the status condition. Branches that append AND ...) supply the parenthesis left
            // open by the date clause. Branches that test for empty text instead open and close a
            // complete WHERE group of their own when no date clause exists. Branches that append a
            // fresh WHERE or replace sqlWhere outright expect no date clause before them.
            switch (((Enumerations.StatusTypeEnum) statusType))
            {
              case Enumerations.StatusTypeEnum.Task_Open:
                if (string.IsNullOrEmpty(sqlWhere))
                {
                  sqlWhere = " WHERE (tblServiceTask.ysnOpen <> 0)";
                }
                else
                {
                  sqlWhere = sqlWhere + " AND tblServiceTask.ysnOpen <> 0)";
                }
                break;

              case Enumerations.StatusTypeEnum.Task_Closed:
                // Unlike Task_Open, this branch always appends AND, so it expects a date clause to
                // precede it.
                sqlWhere = sqlWhere + " AND tblServiceTask.ysnOpen = 0)";
                break;

              case Enumerations.StatusTypeEnum.Task_Closed_WebClosed:
                // A task passes when none of its tech rows has ysnWebClosed = 0, or when the task
                // itself is closed.
                sqlWhere = sqlWhere + " AND (lngServiceTaskID NOT IN (SELECT lngServiceTaskID FROM tblServiceTaskTech WHERE(ysnWebClosed = 0)) OR tblServiceTask.ysnOpen = 0))";
                break;

              case Enumerations.StatusTypeEnum.Task_Billed:
                sqlWhere = sqlWhere + " AND tblServiceTask.ysnBilled <> 0)";
                break;

              case Enumerations.StatusTypeEnum.Task_UnBilled:
                if (string.IsNullOrEmpty(sqlWhere))
                {
                  sqlWhere = " WHERE (tblServiceTask.ysnBilled = 0)";
                }
                else
                {
                  sqlWhere = sqlWhere + " AND tblServiceTask.ysnBilled = 0)";
                }
                break;

              case Enumerations.StatusTypeEnum.Inventory_NonSerialized:
                sqlWhere = sqlWhere + " WHERE (tblInventory.ItemNumber <> 'ZPurgedItem') AND (tblInventory.Serialized = 0) AND (tblInventory.iItemType = 1)";
                break;

              case Enumerations.StatusTypeEnum.Inventory_Serialized:
                sqlWhere = sqlWhere + " WHERE (((tblInventorySerialized.ItemNumber)<>'ZPurgedItem')) ";
                break;

              case Enumerations.StatusTypeEnum.Inventory_Serialized_InStock:
                sqlWhere = sqlWhere + " WHERE (((tblInventorySerialized.Status)='STK') AND ((tblInventorySerialized.ItemNumber)<>'ZPurgedItem')) ";
                break;

              case Enumerations.StatusTypeEnum.Inventory_OnlyInStock:
                sqlWhere = sqlWhere + " WHERE (tblInventory.ItemNumber <> 'ZPurgedItem') AND (tblInventory.dblQIS>0) AND (tblInventory.iItemType = 1)";
                break;

              case Enumerations.StatusTypeEnum.Task_All:
                // Adds only the closing parenthesis owed by the date clause, and nothing when no
                // date clause was opened.
                sqlWhere = string.IsNullOrEmpty(sqlWhere) ? sqlWhere : sqlWhere + " )";
                break;

              case Enumerations.StatusTypeEnum.Invoice_Printed:
                // The Is Null alternative keeps invoices with no status, because under SQL's
                // three-valued logic NULL <> 'VOID' is not true and those rows would otherwise be
                // dropped.
                sqlWhere = sqlWhere + " AND (((tblInvoice.ysnPrinted) <> 0) AND ((tblInvoice.strStatus)<>'VOID' Or (tblInvoice.strStatus) Is Null))) ";
                break;

              case Enumerations.StatusTypeEnum.Invoice_Printed_SECID:
                sqlWhere = sqlWhere + " AND (((tblInvoice.ysnPrinted) <> 0) AND ((tblInvoice.strStatus)<>'VOID' Or (tblInvoice.strStatus) Is Null) AND ((tblInvoice.lngSECID) Is Not Null))) ";
                break;

              case Enumerations.StatusTypeEnum.Invoice_Printed_PB_OC:
                sqlWhere = sqlWhere + " AND (((tblInvoice.ysnPrinted) <> 0) AND ((tblInvoice.dblOC)>0) AND ((tblInvoice.strStatus)<>'VOID' Or (tblInvoice.strStatus) Is Null) AND ((tblInvoice.strType)='PB'))) ";
                break;

              case Enumerations.StatusTypeEnum.SEC_Active_NotCancelled_NotExpired:
                if (sqlWhere.Equals(""))
                {
                  sqlWhere = sqlWhere + $" WHERE (tblServiceEquipmentContract.ysnCancelled = 0) AND (tblServiceEquipmentContract.ysnActive <> 0) AND (tblServiceEquipmentContract.dtmEndDate) > '{DateTime.Now}'";
                }
                else
                {
                  sqlWhere = sqlWhere + $" AND (tblServiceEquipmentContract.ysnCancelled = 0) AND (tblServiceEquipmentContract.ysnActive <> 0) AND (tblServiceEquipmentContract.dtmEndDate) > '{DateTime.Now}')";
                }
                break;

              case Enumerations.StatusTypeEnum.SEC_Active_NotCancelled:
                if (sqlWhere.Equals(""))
                {
                  sqlWhere = sqlWhere + " WHERE (tblServiceEquipmentContract.ysnCancelled = 0) AND (tblServiceEquipmentContract.ysnActive <> 0)";
                }
                else
                {
                  sqlWhere = sqlWhere + " AND (tblServiceEquipmentContract.ysnCancelled = 0) AND (tblServiceEquipmentContract.ysnActive <> 0))";
                }
                break;

              case Enumerations.StatusTypeEnum.SEC_Active_NotCancelled_HrsIncl:
                if (sqlWhere.Equals(""))
                {
                  sqlWhere = sqlWhere + " WHERE ((tblServiceEquipmentContract.ysnCancelled = 0) AND (tblServiceEquipmentContract.ysnActive <> 0) AND ((tblServiceEquipmentContract.intLabourIncludedFlag>=2) OR (tblServiceEquipmentContract.intTravelIncludedFlag>=2)))";
                }
                else
                {
                  sqlWhere = sqlWhere + " AND (tblServiceEquipmentContract.ysnCancelled = 0) AND (tblServiceEquipmentContract.ysnActive <> 0) AND ((tblServiceEquipmentContract.intLabourIncludedFlag>=2) OR (tblServiceEquipmentContract.intTravelIncludedFlag>=2)))";
                }
                break;

              case Enumerations.StatusTypeEnum.SEC_Active_NotCancelled_Metered:
                sqlWhere = sqlWhere + " WHERE ((tblServiceEquipmentContract.ysnCancelled = 0) AND (tblServiceEquipmentContract.ysnActive <> 0) AND (tblServiceEquipmentContract.ysnMetered<>0))";
                break;

              // Customer_Active discards any date clause. It filters active customers for the
              // Customers and Service categories and active suppliers for every other category.
              case Enumerations.StatusTypeEnum.Customer_Active:
                if ((category == "Customers") || (category == "Service"))
                {
                  sqlWhere = "WHERE (tblCustomers.Active <> 0)";
                }
                else
                {
                  sqlWhere = "WHERE (tblSuppliers.ysnActive <> 0)";
                }
                break;

              case Enumerations.StatusTypeEnum.SEC_Active_NotCancelled_SEActive:
                if (string.IsNullOrEmpty(sqlWhere))
                {
                  sqlWhere = sqlWhere + " WHERE ((tblServiceEquipmentContract.ysnCancelled = 0) AND (tblServiceEquipmentContract.ysnActive <> 0) AND  (tblServiceEquipment.ysnActive <> 0)) ";
                }
                else
                {
                  sqlWhere = sqlWhere + " AND ((tblServiceEquipmentContract.ysnCancelled = 0) AND (tblServiceEquipmentContract.ysnActive <> 0) AND  (tblServiceEquipment.ysnActive <> 0))) ";
                }
                break;

              case Enumerations.StatusTypeEnum.SE_Active:
                if (string.IsNullOrEmpty(sqlWhere))
                {
                  sqlWhere = sqlWhere + " WHERE (tblServiceEquipment.ysnActive <> 0) ";
                }
                else
                {
                  sqlWhere = sqlWhere + " AND (tblServiceEquipment.ysnActive <> 0)) ";
                }
                break;

              // The SQL text is the same as SE_Active, but the flag makes a pass after loading
              // remove equipment that has no active contract.
              case Enumerations.StatusTypeEnum.SE_Active_Then_SEC_Active:
                checkActiveContract = true;
                if (string.IsNullOrEmpty(sqlWhere))
                {
                  sqlWhere = sqlWhere + " WHERE (tblServiceEquipment.ysnActive <> 0) ";
                }
                else
                {
                  sqlWhere = sqlWhere + " AND (tblServiceEquipment.ysnActive <> 0)) ";
                }
                break;

              case Enumerations.StatusTypeEnum.Invoice_Printed_PB:
                if (string.IsNullOrEmpty(sqlWhere))
                {
                  sqlWhere = sqlWhere + " WHERE ((tblInvoice.ysnPrinted <> 0) AND (tblInvoice.strStatus<>'VOID' Or tblInvoice.strStatus Is Null) AND (tblInvoice.strType='PB')) ";
                }
                else
                {
                  sqlWhere = sqlWhere + " AND ((tblInvoice.ysnPrinted <> 0) AND (tblInvoice.strStatus<>'VOID' Or tblInvoice.strStatus Is Null) AND (tblInvoice.strType='PB'))) ";
                }
                break;

              case Enumerations.StatusTypeEnum.SEC_All:
                if (string.IsNullOrEmpty(sqlWhere))
                {
                  sqlWhere = sqlWhere + " WHERE (tblServiceEquipmentContract.lngSECID <>0) ";
                }
                else
                {
                  sqlWhere = sqlWhere + " AND (tblServiceEquipmentContract.lngSECID <>0)) ";
                }
                break;

              case Enumerations.StatusTypeEnum.Customer_NotActive:
                sqlWhere = sqlWhere + "WHERE (tblCustomers.Active = 0)";
                break;

              // Compares against today's date using the configured delimiter, so contracts ending
              // today or earlier are excluded.
              case Enumerations.StatusTypeEnum.SEC_NotCancelled_DateRange:
                if (string.IsNullOrEmpty(sqlWhere))
                {
                  sqlWhere = sqlWhere + $" WHERE ((tblServiceEquipmentContract.ysnCancelled = 0) AND (tblServiceEquipmentContract.dtmEndDate>{dateDelimiter}{DateTime.Today.ToString("yyyy-MM-dd")}{dateDelimiter})) ";
                }
                else
                {
                  sqlWhere = sqlWhere + $" AND ((tblServiceEquipmentContract.ysnCancelled = 0)) AND (tblServiceEquipmentContract.dtmEndDate>{dateDelimiter}{DateTime.Today.ToString("yyyy-MM-dd")}{dateDelimiter})) ";
                }
                break;

              case Enumerations.StatusTypeEnum.Invoice_All:
                sqlWhere = sqlWhere + " AND (((tblInvoice.strStatus)<>'VOID' Or (tblInvoice.strStatus) Is Null))) ";
                break;

              case Enumerations.StatusTypeEnum.Request_Closed:
                sqlWhere = sqlWhere + " AND tblServiceRequest.ysnOpen = 0)";
                break;

              case Enumerations.StatusTypeEnum.Invoice_Printed_I_SB:
                sqlWhere = sqlWhere + " AND (((tblInvoice.ysnPrinted) <> 0) AND (tblInvoice.strStatus<>'VOID' Or tblInvoice.strStatus Is Null) AND ((tblInvoice.strType='I') or (tblInvoice.strType='SB'))))";
                break;

              case Enumerations.StatusTypeEnum.PO_Received:
                sqlWhere = sqlWhere + " AND ((tblPO.ysnReceived <> 0) AND (tblPO.strStatus)<>'VOID' Or (tblPO.strStatus) Is Null))  ";
                break;

              case Enumerations.StatusTypeEnum.SO_NotConverted:
                if (string.IsNullOrEmpty(sqlWhere))
                {
                  sqlWhere = sqlWhere + " WHERE ((tblSalesOrder.ysnConverted = 0) AND (tblSalesOrder.ysnQuote = 0) AND (tblSalesOrder.strStatus <>'VOID' Or tblSalesOrder.strStatus Is Null)) ";
                }
                else
                {
                  sqlWhere = sqlWhere + " AND (((tblSalesOrder.ysnConverted) = 0) AND ((tblSalesOrder.ysnQuote) = 0) AND ((tblSalesOrder.strStatus)<>'VOID' Or (tblSalesOrder.strStatus) Is Null))) ";
                }
                break;

              case Enumerations.StatusTypeEnum.WeightKits_Active:
                sqlWhere = sqlWhere + " AND (tblWeightKits.ysnActive <> 0))  ";
                break;

              case Enumerations.StatusTypeEnum.CreditMemo_Printed:
                sqlWhere = sqlWhere + " AND (((tblCreditMemo.ysnPrinted) <> 0) AND ((tblCreditMemo.strStatus)<>'VOID' Or (tblCreditMemo.strStatus) Is Null))) ";
                break;

              case Enumerations.StatusTypeEnum.CreditMemo_Approved:
                sqlWhere = sqlWhere + " AND (((tblCreditMemo.ysnApproved) <> 0) AND ((tblCreditMemo.strStatus)<>'VOID' Or (tblCreditMemo.strStatus) Is Null))) ";
                break;

              case Enumerations.StatusTypeEnum.CreditMemo_All:
                sqlWhere = sqlWhere + " AND (((tblCreditMemo.strStatus)<>'VOID' Or (tblCreditMemo.strStatus) Is Null))) ";
                break;

              // For categories other than Inventory, the default closes the date clause's
              // parenthesis. With no date clause, sqlWhere is then just ), which Service turns
              // into a bare WHERE so the filter step can complete it. Other categories keep ),
              // which the check after GROUP BY clears. Customers drops the WHERE text, date clause
              // included. Inventory appends its base item filter instead.
              default:
                if (category != "Inventory")
                {
                  sqlWhere = sqlWhere + ")";
                }
                if (category == "Inventory")
                {
                  sqlWhere = sqlWhere + " WHERE (tblInventory.ItemNumber <> 'ZPurgedItem') AND (tblInventory.iItemType = 1) ";
                }
                if (category == "Service" && sqlWhere == ")")
                {
                  sqlWhere = "WHERE ";
                }
                if (category == "Customers")
                {
                  sqlWhere = "";
                }
                break;
            }
            // Chooses, by the configured range type, the SELECT text and the column the filter IDs
            // are matched against (filterField). It also sets whether the IDs are quoted as
            // strings (quote) and any GROUP BY that collapses rows repeated by a join.
            switch (rangeType)
            {
              // This range type is handled only for FILTERBYSEPURCHMONTH functions, which filter
              // and select on the month name of the equipment purchase date, so the IDs are quoted
              // month names.
              case "Z":
                quote = "'";
                if (functionName.ToUpper().Contains("FILTERBYSEPURCHMONTH"))
                {
                  filterField = "DATENAME(month,tblserviceequipment.dtmPurchaseDate)";
                  // The SELECT aliases the month expression as MonthName. filterField repeats the
                  // full expression because a WHERE clause cannot refer to a SELECT alias.
                  sqlSelect = "SELECT tblServiceEquipment.lngSEID, tblServiceEquipmentContract.lngSECID, tblServiceEquipment.lngMCMNID, DATENAME(month,tblserviceequipment.dtmPurchaseDate) as MonthName FROM tblServiceEquipment INNER JOIN tblServiceEquipmentContract ON tblServiceEquipment.lngSEID = tblServiceEquipmentContract.lngSEID ";
                }
                break;

              case "L":
                filterField = "tblServiceEquipment.lngMCMNID";
                // SE_SEC_ functions list one row per equipment and contract pair. Every other
                // function lists the tasks raised against the equipment.
                if (functionName.StartsWith("SE_SEC_"))
                {
                  sqlSelect = "SELECT tblServiceEquipment.lngSEID, tblServiceEquipmentContract.lngSECID, tblServiceEquipment.lngMCMNID FROM tblServiceEquipment INNER JOIN tblServiceEquipmentContract ON tblServiceEquipment.lngSEID = tblServiceEquipmentContract.lngSEID ";
                }
                else
                {
                  sqlSelect = "SELECT tblServiceTask.lngServiceTaskID FROM tblServiceEquipment INNER JOIN tblServiceTask ON tblServiceEquipment.lngSEID = tblServiceTask.lngSEID ";
                }
                break;

              case "W":
                quote = "'";
                // Service reports find tasks that used parts from the given warehouses, grouped so
                // that a task with several matching parts appears once. Other categories list
                // stock-profile item numbers, and they replace sqlWhere outright with the base
                // item filter, discarding any date or status text.
                if (category == "Service")
                {
                  filterField = "tblServiceTaskPartsUsedDetail.strWarehouseID";
                  sqlSelect = "SELECT tblServiceTask.lngServiceTaskID ";
                  sqlSelect = sqlSelect + "FROM tblServiceTask INNER JOIN (tblServiceTaskPartsUsed INNER JOIN tblServiceTaskPartsUsedDetail ON tblServiceTaskPartsUsed.lngLineNumber = tblServiceTaskPartsUsedDetail.lngLineNumber) ON tblServiceTask.lngServiceTaskID = tblServiceTaskPartsUsed.lngTaskID ";
                  groupBy = "GROUP BY tblServiceTask.lngServiceTaskID";
                }
                else
                {
                  sqlWhere = " WHERE (tblInventoryStockProf.ItemNumber <> 'ZPurgedItem') AND (tblInventory.iItemType = 1) ";
                  sqlSelect = "SELECT tblInventoryStockProf.ItemNumber FROM tblInventoryStockProf INNER JOIN tblInventory ON tblInventoryStockProf.ItemNumber = tblInventory.ItemNumber ";
                  groupBy = "GROUP BY tblInventoryStockProf.ItemNumber";
                  filterField = "tblInventoryStockProf.WarehouseID";
                }
                break;

              case "E":
                // Order matters here because SE_ is a prefix of every name tested. SE_CPC_ and
                // SE_READ_ come first, then SE_SEC_ names, then SE_MEAN, and only then any other
                // SE_ name. A name such as SE_MEAN_X fails the first two tests and selects both
                // the task ID and the equipment ID. The meter branch yields one row per meter
                // reading.
                if (functionName.StartsWith("SE_CPC_") || functionName.StartsWith("SE_READ_"))
                {
                  filterField = "tblServiceEquipment.lngSEID";
                  sqlSelect = "SELECT tblServiceEquipment.lngSEID, tblServiceEquipmentMeterReading.lngSEMID, tblServiceEquipmentMeterReading.lngMeterReading ";
                  sqlSelect = sqlSelect + "FROM (tblServiceEquipment INNER JOIN tblServiceEquipmentMeter ON tblServiceEquipment.lngSEID = tblServiceEquipmentMeter.lngSEID) INNER JOIN tblServiceEquipmentMeterReading ON tblServiceEquipmentMeter.lngSEMID = tblServiceEquipmentMeterReading.lngSEMID ";
                }
                else if ((functionName.StartsWith("SE_SEC_YIELD") || functionName.StartsWith("SE_SEC_")) || functionName.StartsWith("SE_SEC_CPC"))
                {
                  filterField = "tblServiceEquipment.lngSEID";
                  sqlSelect = "SELECT tblServiceEquipment.lngSEID, tblServiceEquipmentContract.lngSECID, tblServiceEquipment.lngMCMNID FROM tblServiceEquipment INNER JOIN tblServiceEquipmentContract ON tblServiceEquipment.lngSEID = tblServiceEquipmentContract.lngSEID ";
                }
                else if (functionName.StartsWith("SE_MEAN"))
                {
                  filterField = "tblServiceTask.lngSEID";
                  sqlSelect = "SELECT tblServiceTask.lngServiceTaskID, tblServiceTask.lngSEID ";
                  sqlSelect = sqlSelect + "FROM tblServiceEquipment INNER JOIN (tblServiceRequest INNER JOIN tblServiceTask ON tblServiceRequest.lngServiceRequestID = tblServiceTask.lngServiceRequestID) ON tblServiceEquipment.lngSEID = tblServiceTask.lngSEID ";
                }
                else if (functionName.StartsWith("SE_PROF") || functionName.StartsWith("SE_"))
                {
                  filterField = "tblServiceEquipment.lngSEID";
                  sqlSelect = "SELECT tblServiceEquipment.lngSEID FROM tblServiceEquipment ";
                }
                else
                {
                  filterField = "tblServiceTask.lngSEID";
                  sqlSelect = "SELECT tblServiceTask.lngServiceTaskID ";
                  sqlSelect = sqlSelect + "FROM tblServiceEquipment INNER JOIN (tblServiceRequest INNER JOIN tblServiceTask ON tblServiceRequest.lngServiceRequestID = tblServiceTask.lngServiceRequestID) ON tblServiceEquipment.lngSEID = tblServiceTask.lngSEID ";
                }
                break;

              case "C":
                quote = "'";
                // SEC_MB_ is tested before SEC_ because every SEC_MB_ name also starts with SEC_.
                // Grouping by contract ID collapses the one-row-per-billing-record join to one row
                // per contract.
                if (category == "Service")
                {
                  if (functionName.StartsWith("SEC_MB_"))
                  {
                    filterField = "tblServiceEquipmentContract.strCustomerID";
                    sqlSelect = "SELECT tblServiceEquipmentContract.lngSECID FROM tblServiceEquipmentContract INNER JOIN tblServiceEquipmentContractMeterBilling ON tblServiceEquipmentContract.lngSECID = tblServiceEquipmentContractMeterBilling.lngSECID ";
                    groupBy = "GROUP BY tblServiceEquipmentContract.lngSECID";
                  }
                  else if (functionName.StartsWith("SEC_"))
                  {
                    filterField = "tblServiceEquipmentContract.strCustomerID";
                    sqlSelect = "SELECT tblServiceEquipmentContract.lngSECID FROM tblServiceEquipmentContract ";
                  }
                  else if (functionName.StartsWith("CUSTSERVICE_"))
                  {
                    filterField = "tblCustomers.CustomerID";
                    sqlSelect = "SELECT tblCustomers.CustomerID FROM tblCustomers ";
                  }
                  else
                  {
                    filterField = "tblServiceRequest.strShipTo";
                    sqlSelect = "SELECT tblServiceTask.lngServiceTaskID FROM tblServiceRequest INNER JOIN tblServiceTask ON tblServiceRequest.lngServiceRequestID = tblServiceTask.lngServiceRequestID ";
                  }
                }
                else if (category == "Sales Orders and Inv")
                {
                  if (functionName.StartsWith("CREDITMEMO_"))
                  {
                    filterField = "tblCustomers.CustomerID";
                    sqlSelect = "SELECT tblCreditMemo.strCreditNumber, tblCustomers.CustomerID AS strBillTo FROM tblCreditMemo INNER JOIN tblCustomers ON tblCreditMemo.lBillToID = tblCustomers.lngCustomerID ";
                  }
                  else if (functionName.StartsWith("PAYMTS_"))
                  {
                    // Joining payments repeats an invoice once per payment, so grouping by invoice
                    // number lists it once. The join also makes tblInvoicePayments columns
                    // available to the payment-date condition.
                    filterField = "tblInvoice.strBillTo";
                    sqlSelect = "SELECT tblInvoice.strInvoiceNumber FROM tblInvoice INNER JOIN tblInvoicePayments ON tblInvoice.strInvoiceNumber = tblInvoicePayments.strInvoiceNumber ";
                    groupBy = "GROUP BY tblInvoice.strInvoiceNumber";
                  }
                  else
                  {
                    filterField = "tblInvoice.strBillTo";
                    sqlSelect = "SELECT tblInvoice.strInvoiceNumber FROM tblInvoice ";
                  }
                }
                else if (category == "Miscellaneous")
                {
                  filterField = "tblInvoice.strBillTo";
                  sqlSelect = "SELECT tblInvoice.strInvoiceNumber FROM tblInvoice ";
                }
                else
                {
                  filterField = "tblCustomers.CustomerID";
                  sqlSelect = "SELECT tblCustomers.CustomerID FROM tblCustomers ";
                }
                break;

              case "T":
                quote = "'";
                // With no filter rows, only the SELECT is chosen and filterField stays empty, and
                // the filter step below adds nothing. joinTechTimes, set by the labour and travel
                // start-date ranges, needs the tech, travel and labour joins so the WHERE text can
                // reference those date columns. LEFT OUTER keeps techs that have no travel or
                // labour rows.
                if (standardReport.tblFilter.Count <= 0)
                {
                  if (joinTechTimes)
                  {
                    sqlSelect = "SELECT tblServiceTask.lngServiceTaskID FROM tblServiceTask INNER JOIN tblServiceTaskTech ON tblServiceTask.lngServiceTaskID = tblServiceTaskTech.lngServiceTaskID LEFT OUTER JOIN tblServiceTaskTravel ON tblServiceTaskTech.lngServiceTaskTechID = tblServiceTaskTravel.lngServiceTaskTechID LEFT OUTER JOIN tblServiceTaskLabour ON tblServiceTaskTech.lngServiceTaskTechID = tblServiceTaskLabour.lngServiceTaskTechID ";
                  }
                  else
                  {
                    sqlSelect = "SELECT tblServiceTask.lngServiceTaskID FROM tblServiceRequest INNER JOIN tblServiceTask ON tblServiceRequest.lngServiceRequestID = tblServiceTask.lngServiceRequestID ";
                  }
                  break;
                }
                // When filter rows exist, the IDs are matched against provider IDs on
                // tblServiceTaskTech, so the tech join is always present.
                filterField = "tblServiceTaskTech.strProviderID";
                if (joinTechTimes)
                {
                  sqlSelect = "SELECT tblServiceTask.lngServiceTaskID FROM tblServiceTask INNER JOIN tblServiceTaskTech ON tblServiceTask.lngServiceTaskID = tblServiceTaskTech.lngServiceTaskID LEFT OUTER JOIN tblServiceTaskTravel ON tblServiceTaskTech.lngServiceTaskTechID = tblServiceTaskTravel.lngServiceTaskTechID LEFT OUTER JOIN tblServiceTaskLabour ON tblServiceTaskTech.lngServiceTaskTechID = tblServiceTaskLabour.lngServiceTaskTechID ";
                  break;
                }
                if (!ysnInvAll)
                {
                  sqlSelect = "SELECT tblServiceTask.lngServiceTaskID FROM tblServiceRequest INNER JOIN (tblServiceTask INNER JOIN tblServiceTaskTech ON tblServiceTask.lngServiceTaskID = tblServiceTaskTech.lngServiceTaskID) ON tblServiceRequest.lngServiceRequestID = tblServiceTask.lngServiceRequestID ";
                  break;
                }
                sqlSelect = "SELECT tblServiceTask.lngServiceTaskID FROM ((tblServiceRequest INNER JOIN tblServiceTask ON tblServiceRequest.lngServiceRequestID = tblServiceTask.lngServiceRequestID) INNER JOIN tblServiceTaskTech ON tblServiceTask.lngServiceTaskID = tblServiceTaskTech.lngServiceTaskID) INNER JOIN tblServiceTaskLabour ON tblServiceTaskTech.lngServiceTaskTechID = tblServiceTaskLabour.lngServiceTaskTechID ";
                break;

              // Status types 5 and 6 read from tblInventorySerialized and group by item number so
              // each item appears once. Any other status reads tblInventory directly.
              case "I":
                quote = "'";
                if (statusType == 6)
                {
                  sqlSelect = "SELECT tblInventorySerialized.ItemNumber FROM tblInventorySerialized ";
                  groupBy = "GROUP BY tblInventorySerialized.ItemNumber";
                  filterField = "tblInventorySerialized.ItemNumber";
                }
                else if (statusType == 5)
                {
                  sqlSelect = "SELECT tblInventorySerialized.ItemNumber FROM tblInventorySerialized ";
                  groupBy = "GROUP BY tblInventorySerialized.ItemNumber";
                  filterField = "tblInventorySerialized.ItemNumber";
                }
                else
                {
                  filterField = "tblInventory.ItemNumber";
                  sqlSelect = "SELECT tblInventory.ItemNumber FROM tblInventory ";
                }
                break;

              case "N":
                // Contains is used, so SEC_PROF_INV or SEC_METERUSAGE_INV may appear anywhere in
                // the name. Those names filter invoices by their contract ID, and every other name
                // filters contracts directly.
                if (functionName.Contains("SEC_PROF_INV"))
                {
                  filterField = "tblInvoice.lngSECID";
                  sqlSelect = "SELECT tblInvoice.lngSECID FROM tblInvoice ";
                }
                else if (functionName.Contains("SEC_METERUSAGE_INV"))
                {
                  filterField = "tblInvoice.lngSECID";
                  sqlSelect = "SELECT tblInvoice.lngSECID FROM tblInvoice ";
                }
                else
                {
                  filterField = "tblServiceEquipmentContract.lngSECID";
                  sqlSelect = "SELECT tblServiceEquipmentContract.lngSECID FROM tblServiceEquipmentContract ";
                }
                break;

              case "S":
                quote = "'";
                if (category == "Inventory")
                {
                  // A supplier filter on Inventory lists items whose SupplierID is in the list.
                  // clearFilterIDs makes the sExtra value written for each item empty instead of
                  // holding supplier IDs.
                  filterField = "tblInventory.SupplierID";
                  sqlSelect = "SELECT tblInventory.ItemNumber FROM tblInventory ";
                  clearFilterIDs = true;
                }
                else
                {
                  filterField = "tblSuppliers.SupplierID";
                  sqlSelect = "SELECT tblSuppliers.SupplierID FROM tblSuppliers ";
                }
                break;

              // Range types with no case here pick the base key table of the category and set no
              // filter column or quote.
              default:
                if (category == "Sales Orders and Inv")
                {
                  if (functionName.StartsWith("SO_"))
                  {
                    sqlSelect = "SELECT tblSalesOrder.strSalesOrderNumber FROM tblSalesOrder ";
                  }
                  else
                  {
                    sqlSelect = "SELECT tblInvoice.strInvoiceNumber FROM tblInvoice ";
                  }
                }
                else if (category == "Purchase Orders")
                {
                  sqlSelect = "SELECT tblPO.strPONumber FROM tblPO ";
                }
                else if (category == "Service")
                {
                  if (functionName.StartsWith("WEIGHTKIT_"))
                  {
                    sqlSelect = "SELECT tblWeightKits.lngID FROM tblWeightKits ";
                  }
                  else
                  {
                    sqlSelect = "SELECT tblServiceTask.lngServiceTaskID FROM tblServiceRequest INNER JOIN tblServiceTask ON tblServiceRequest.lngServiceRequestID = tblServiceTask.lngServiceRequestID ";
                  }
                }
                break;
            }
            // Builds a comma-terminated list, doubling single quotes inside each ID and wrapping
            // each ID in quote. IDs A and O'B with quote ' give 'A','O''B', while numeric IDs 5
            // and 7 with no quote give 5,7, and the Substring calls below drop the final comma.
            for (int i = 0; i < standardReport.tblFilter.Count; i++)
            {
              strFilterIDs = strFilterIDs + $"{quote}{standardReport.tblFilter[i].sFilterID.ToString().Replace("'", "''")}{quote},";
            }
            // The IN condition starts a new WHERE when none exists, follows the bare WHERE left by
            // the Service default, or joins existing conditions with AND.
            if (!string.IsNullOrEmpty(strFilterIDs))
            {
              if (string.IsNullOrEmpty(sqlWhere))
              {
                sqlWhere = $" WHERE {filterField} IN ({strFilterIDs.Substring(0, strFilterIDs.Length - 1)}) ";
              }
              else if (sqlWhere.Equals("WHERE "))
              {
                sqlWhere = sqlWhere + $" {filterField} IN ({strFilterIDs.Substring(0, strFilterIDs.Length - 1)}) ";
              }
              else
              {
                sqlWhere = sqlWhere + $" AND {filterField} IN ({strFilterIDs.Substring(0, strFilterIDs.Length - 1)}) ";
              }
            }
            // With an empty groupBy this appends two spaces. A WHERE text of just ) therefore
            // becomes )  and is cleared, and the bare WHERE becomes WHERE followed by three
            // spaces, which the query omits.
            sqlWhere = sqlWhere + $" {groupBy} ";
            if (sqlWhere.Equals(")  "))
            {
              sqlWhere = "";
            }
            // Result columns are copied by position into a new tblRecords row, so the SELECT's
            // column order decides which tblRecords columns are filled. A SELECT with more columns
            // than tblRecords makes the indexer throw IndexOutOfRangeException.
            reader = db.getDataReader(command, $"{sqlSelect}{((sqlWhere == "WHERE   ") ? "" : sqlWhere)}");
            while (reader.Read())
            {
              DataSetStandardReport.tblRecordsRow row = standardReport.tblRecords.NewtblRecordsRow();
              for (int k = 0; k < reader.FieldCount; k++)
              {
                row[k] = reader.GetValue(k);
              }
              // For Inventory reports, the raw ID list goes into sExtra with its quotes and
              // trailing comma, for example 'A','B',. Supplier filters blank it first, and it
              // stays blank afterwards for the dispatch below.
              if (clearFilterIDs)
              {
                strFilterIDs = "";
              }
              if (category.Equals("Inventory"))
              {
                row["sExtra"] = strFilterIDs;
              }
              standardReport.tblRecords.AddtblRecordsRow(row);
            }
            reader.Close();
            // SE_SEC_ reports run a second query with the same WHERE and GROUP BY, adding
            // equipment linked to contracts through tblServiceEquipmentContractAccessory after the
            // directly linked rows. For FILTERBYSEPURCHMONTH, the month expression is selected as
            // a fourth column so its position matches MonthName in the first query.
            if (functionName.StartsWith("SE_SEC_"))
            {
              string monthColumn = "";
              if (functionName.Contains("FILTERBYSEPURCHMONTH"))
              {
                monthColumn = "," + filterField;
              }
              sqlSelect = $"SELECT tblServiceEquipment.lngSEID, tblServiceEquipmentContract.lngSECID, tblServiceEquipment.lngMCMNID {monthColumn} FROM tblServiceEquipment INNER JOIN (tblServiceEquipmentContract INNER JOIN tblServiceEquipmentContractAccessory ON tblServiceEquipmentContract.lngSECID = tblServiceEquipmentContractAccessory.lngSECID) ON tblServiceEquipment.lngSEID = tblServiceEquipmentContractAccessory.lngSEID ";
              reader = db.getDataReader(command, $"{sqlSelect}{((sqlWhere == "WHERE   ") ? "" : sqlWhere)}");
              while (reader.Read())
              {
                DataSetStandardReport.tblRecordsRow accessoryRow = standardReport.tblRecords.NewtblRecordsRow();
                for (int m = 0; m < reader.FieldCount; m++)
                {
                  accessoryRow[m] = reader.GetValue(m);
                }
                standardReport.tblRecords.AddtblRecordsRow(accessoryRow);
              }
              reader.Close();
            }
            // Select("") returns an array snapshot, so deleting rows inside the loop does not
            // shift the indexes. Each sLinkID is parsed as an equipment ID, and long.Parse throws
            // on non-numeric text. A record is kept if its equipment has an active contract
            // directly, or failing that through an active contract's accessory list, and it is
            // deleted if it has neither.
            if (checkActiveContract)
            {
              DataRow[] recordRows = standardReport.tblRecords.Select("");
              for (int j = 0; j < recordRows.Length; j++)
              {
                long seId = long.Parse(recordRows[j].Field<string>("sLinkID"));
                sqlSelect = $"SELECT lngSECID FROM tblServiceEquipmentContract WHERE(lngSEID = {seId}) AND(ysnActive <> 0)";
                reader = db.getDataReader(command, sqlSelect);
                reader.Read();
                if (reader.HasRows)
                {
                  reader.Close();
                }
                else
                {
                  reader.Close();
                  sqlSelect = $"SELECT tblServiceEquipmentContract.lngSECID FROM tblServiceEquipmentContract INNER JOIN                    tblServiceEquipmentContractAccessory ON tblServiceEquipmentContract.lngSECID = tblServiceEquipmentContractAccessory.lngSECID WHERE(tblServiceEquipmentContract.ysnActive <> 0) AND(tblServiceEquipmentContractAccessory.lngSEID = {seId})";
                  reader = db.getDataReader(command, sqlSelect);
                  reader.Read();
                  if (reader.HasRows)
                  {
                    reader.Close();
                  }
                  else
                  {
                    reader.Close();
                    recordRows[j].Delete();
                  }
                }
              }
            }
            reader.Close();
          }
          // Dispatches on category and function name, where prefix order matters. CUSTSERVICE_ and
          // any name containing FILTERBYSEPURCHMONTH are checked first. SEC_PROF, SEC_INCIDENTS
          // and SEC_METERUSAGE_ come before the general SEC_, and SE_MEAN and SE_ALLSEC come
          // before the general SE_. StartsWith with true ignores case. Service names that match
          // nothing go to ServiceCommon, which receives dateRangeField in place of statusType.
          if (category == "Service")
          {
            if (functionName.StartsWith("CUSTSERVICE_"))
            {
              if (standardReport.tblRecords.Count > 0)
              {
                // CustomerService is the only generator given dateField, the column name chosen by
                // the date-range switch.
                CustomerService.doXML_withFilter(dateField, standardReport, functionName);
              }
            }
            else if (functionName.Contains("FILTERBYSEPURCHMONTH"))
            {
              if (standardReport.tblRecords.Count > 0)
              {
                EquipmentCommon.doXML_withFilter(statusType, standardReport, extended, functionName);
              }
            }
            else if (functionName.StartsWith("PARTSUSED", true, null))
            {
              if (standardReport.tblRecords.Count > 0)
              {
                PartsUsedCommon.doXML_withFilter(standardReport, extended, functionName);
              }
            }
            else if (functionName.StartsWith("SER_", true, null))
            {
              if (standardReport.tblRecords.Count > 0)
              {
                // SER_ reports receive the raw filter ID list, quotes and trailing comma included,
                // for example 'A','B',.
                ServiceBasic.doXML_withFilter(standardReport, extended, functionName, strFilterIDs);
              }
            }
            else if (functionName.StartsWith("SEC_PROF", true, null))
            {
              if (standardReport.tblRecords.Count > 0)
              {
                ProfitabilityCommon.doXML_SEC_withFilter(statusType, standardReport, extended, functionName);
              }
            }
            else if (functionName.StartsWith("SE_PROF", true, null))
            {
              if (standardReport.tblRecords.Count > 0)
              {
                ProfitabilityCommon.doXML_SE_withFilter(statusType, standardReport, extended, functionName);
              }
            }
            else if (functionName.StartsWith("SEC_Incidents", true, null))
            {
              if (standardReport.tblRecords.Count > 0)
              {
                ContractCommon.doIncidentCheck_withFilter(standardReport, extended, functionName);
              }
            }
            else if (functionName.StartsWith("SEC_METERUSAGE_", true, null))
            {
              if (standardReport.tblRecords.Count > 0)
              {
                MeterUsageXML.doXML_withFilter(standardReport, extended, functionName);
              }
            }
            else if (functionName.StartsWith("SEC_", true, null))
            {
              if (standardReport.tblRecords.Count > 0)
              {
                ContractCommon.doXML_withFilter(statusType, standardReport, extended, functionName);
              }
            }
            else if (functionName.StartsWith("SE_MEAN", true, null))
            {
              if (standardReport.tblRecords.Count > 0)
              {
                EquipmentCommon.doXML_MEAN_withFilter(statusType, standardReport, extended, functionName);
              }
            }
            else if (functionName.StartsWith("SE_ALLSEC", true, null))
            {
              if (standardReport.tblRecords.Count > 0)
              {
                EquipmentCommon.doXML_ALLSEC_withFilter(statusType, standardReport, extended, functionName);
              }
            }
            else if (functionName.StartsWith("SE_", true, null))
            {
              if (standardReport.tblRecords.Count > 0)
              {
                EquipmentCommon.doXML_withFilter(statusType, standardReport, extended, functionName);
              }
            }
            else if (functionName.StartsWith("WEIGHTKIT_", true, null))
            {
              if (standardReport.tblRecords.Count > 0)
              {
                WeightKitCommon.doXML_withFilter(statusType, standardReport, extended, functionName);
              }
            }
            else if (functionName.StartsWith("SERINVOICE_", true, null))
            {
              if (standardReport.tblRecords.Count > 0)
              {
                ServiceInvoice.doXML_withFilter(statusType, standardReport, extended, functionName);
              }
            }
            else if (standardReport.tblRecords.Count > 0)
            {
              ServiceCommon.doXML_withFilter(dateRangeField, standardReport, extended, functionName);
            }
          }
          else if (category == "Inventory")
          {
            if (standardReport.tblRecords.Count > 0)
            {
              InventoryCommon.doXML_withFilter(statusType, standardReport, extended, functionName);
            }
          }
          else if (category == "Sales Orders and Inv")
          {
            // In this category the TAX_ and SO_ generators run even when tblRecords is empty. The
            // other generators need at least one record.
            if (functionName.StartsWith("CREDITMEMO_"))
            {
              if (standardReport.tblRecords.Count > 0)
              {
                CreditMemoCommon.doXML_withFilter(statusType, standardReport, extended, functionName);
              }
            }
            else if (functionName.StartsWith("PAYMTS_"))
            {
              if (standardReport.tblRecords.Count > 0)
              {
                // paymentDateWhere carries only the date condition, captured before the status
                // clause was appended.
                PaymentsCommon.doXML_withFilter(standardReport, extended, functionName, paymentDateWhere);
              }
            }
            else if (functionName.StartsWith("TAX_"))
            {
              TaxSalesCommon.doXML_withFilter(standardReport, extended, functionName);
            }
            else if (functionName.StartsWith("SO_"))
            {
              SOCommon.doXML_withFilter(statusType, standardReport, extended, functionName);
            }
            else if (standardReport.tblRecords.Count > 0)
            {
              InvoiceCommon.doXML_withFilter(statusType, standardReport, extended, functionName);
            }
          }
          else if (category == "Customers")
          {
            if (standardReport.tblRecords.Count > 0)
            {
              CustomerCommon.doXML_withFilter(statusType, standardReport, extended, functionName);
            }
          }
          else if (category == "Suppliers")
          {
            if (standardReport.tblRecords.Count > 0)
            {
              SupplierCommon.doXML_withFilter(statusType, standardReport, extended, functionName);
            }
          }
          else if (category == "Purchase Orders")
          {
            if (standardReport.tblRecords.Count > 0)
            {
              POCommon.doXML_withFilter(statusType, standardReport, extended, functionName);
            }
          }
          else if (category == "Miscellaneous")
          {
            // Separate if statements mean a name is tested against all three conditions. ERROR_BE
            // and ERROR_CLIENT run without any query having been made above.
            if (functionName.Equals("ERROR_BE"))
            {
              ErrorLogCommon.doXML_NoFilter(standardReport, extended);
            }
            if (functionName.Equals("ERROR_CLIENT"))
            {
              ErrorLogCommon.readXML_NoFilter(standardReport, extended);
            }
            if (functionName.StartsWith("TAX_"))
            {
              TaxSalesCommon.doXML_withFilter(standardReport, extended, functionName);
            }
          }
          // Checked after the generator has run. When no records remain and the report is not an
          // ERROR_ one, this writes a one-row DataSetServiceTechDetails to the listening folder
          // under the shared name with .xml, replacing any existing file and including the schema.
          // The message goes in column index 4 of tblMiscellaneous.
          if ((standardReport.tblRecords.Count == 0) && !functionName.StartsWith("ERROR_"))
          {
            DataSetServiceTechDetails dataSet = new DataSetServiceTechDetails();
            DataSetServiceTechDetails.tblMiscellaneousRow messageRow = dataSet.tblMiscellaneous.NewtblMiscellaneousRow();
            messageRow[4] = "No data found";
            dataSet.tblMiscellaneous.AddtblMiscellaneousRow(messageRow);
            using (FileStream outputStream = new FileStream($"{Program.sListeningFolder}\\{Program.sSharedFileName}.xml", FileMode.Create))
            {
              dataSet.WriteXml(outputStream, XmlWriteMode.WriteSchema);
            }
            dataSet.Dispose();
          }
        }
        // Disposing the connection also closes it. These disposals run whether or not the report
        // was found.
        connection.Dispose();
        command.Dispose();
        standardReport.Dispose();
      }
    }

    /// <summary>
    /// Dashboard variant that builds a fresh DataSetStandardReport without reading any index. It
    /// fills tblRecords from a fixed query for the Service or Inventory category and then calls
    /// that category's generator. Any other category loads nothing and calls no generator.
    /// </summary>
    public static void doProcessReportForDashboard(string pCategory)
    {
      DateTime agingDate = DateTime.Now;
      DateTime startDate = DateTime.Now;
      DateTime endDate = DateTime.Now;
      double laborBurden = 0.0;
      int dateIdentifier = 0;
      int dateRangeField = 0;
      int statusType = 0;
      string category = pCategory;
      string rangeType = "";
      string sqlSelect = "";
      string sqlWhere = "";
      string dateField = "";
      string filterField = "";
      string quote = "";
      string groupBy = "";
      DataSetStandardReport standardReport = new DataSetStandardReport();
      switch (((Enumerations.DateRangeEnum) dateRangeField))
      {
        case Enumerations.DateRangeEnum.Request_StartDate:
          dateField = "tblServiceRequest.dtmServiceRequestStartDate";
          break;

        case Enumerations.DateRangeEnum.Request_EndDate:
          dateField = "tblServiceRequest.dtmServiceRequestEndDate";
          break;

        case Enumerations.DateRangeEnum.Task_CreatedDate:
          dateField = "tblServiceTask.dtmServiceTaskCreatedDate";
          break;

        case Enumerations.DateRangeEnum.Task_ScheduledDate:
          dateField = "tblServiceTask.dtmServiceTaskScheduledDate";
          break;

        case Enumerations.DateRangeEnum.Task_StartDate:
          dateField = "tblServiceTask.dtmServiceTaskStartDate";
          break;

        case Enumerations.DateRangeEnum.Task_EndDate:
          dateField = "tblServiceTask.dtmServiceTaskEndDate";
          break;

        case Enumerations.DateRangeEnum.Tech_Travel_StartDate:
          dateField = "tblServiceTaskTech.dtmTravelStartDate";
          break;
      }
      switch (((Enumerations.DateIdentifierEnum) dateIdentifier))
      {
        case Enumerations.DateIdentifierEnum.AgingDate:
          agingDate = Convert.ToDateTime(standardReport.tblSettings[0].agingdate);
          sqlWhere = $"WHERE (((({dateField}) = #{agingDate.ToShortDateString()}#)) ";
          break;

        case Enumerations.DateIdentifierEnum.Between:
          startDate = Convert.ToDateTime(standardReport.tblSettings[0].startdate);
          endDate = Convert.ToDateTime(standardReport.tblSettings[0].enddate);
          sqlWhere = $"WHERE (((({dateField}) Between #{startDate.ToShortDateString()}# And #{endDate.ToShortDateString()}#)) ";
          break;

        case Enumerations.DateIdentifierEnum.LabourBurden:
          startDate = Convert.ToDateTime(standardReport.tblSettings[0].startdate);
          endDate = Convert.ToDateTime(standardReport.tblSettings[0].enddate);
          sqlWhere = $"WHERE (((({dateField}) Between #{startDate.ToShortDateString()}# And #{endDate.ToShortDateString()}#)) ";
          laborBurden = long.Parse(standardReport.tblSettings[0].laborburden);
          break;
      }
      switch (((Enumerations.StatusTypeEnum) statusType))
      {
        case Enumerations.StatusTypeEnum.Task_Open:
          sqlWhere = sqlWhere + " AND tblServiceTask.ysnOpen <> 0)";
          break;

        case Enumerations.StatusTypeEnum.Task_Closed:
          sqlWhere = sqlWhere + " AND tblServiceTask.ysnOpen=0)";
          break;

        case Enumerations.StatusTypeEnum.Task_Billed:
          sqlWhere = sqlWhere + " AND tblServiceTask.ysnBilled <> 0)";
          break;

        case Enumerations.StatusTypeEnum.Inventory_NonSerialized:
          sqlWhere = sqlWhere + " WHERE (tblInventory.ItemNumber <> 'ZPurgedItem') AND (tblInventory.Serialized=0) AND (tblInventory.iItemType = 1)";
          break;

        case Enumerations.StatusTypeEnum.Inventory_Serialized:
          sqlWhere = sqlWhere + " WHERE (((tblInventorySerialized.ItemNumber)<>'ZPurgedItem')) ";
          break;

        case Enumerations.StatusTypeEnum.Inventory_Serialized_InStock:
          sqlWhere = sqlWhere + " WHERE (((tblInventorySerialized.Status)='STK') AND ((tblInventorySerialized.ItemNumber)<>'ZPurgedItem')) ";
          break;

        case Enumerations.StatusTypeEnum.Inventory_OnlyInStock:
          sqlWhere = sqlWhere + " WHERE (tblInventory.ItemNumber <> 'ZPurgedItem') AND (tblInventory.dblQIS>0) AND (tblInventory.iItemType = 1)";
          break;

        default:
          if (category != "Inventory")
          {
            sqlWhere = sqlWhere + ")";
          }
          if (category == "Inventory")
          {
            sqlWhere = sqlWhere + " WHERE (tblInventory.ItemNumber <> 'ZPurgedItem') AND (tblInventory.iItemType = 1) ";
          }
          break;
      }
      switch (rangeType)
      {
        case "E":
          filterField = "tblServiceTask.lngSEID";
          sqlSelect = "SELECT tblServiceTask.lngServiceTaskID ";
          sqlSelect = sqlSelect + "FROM tblServiceEquipment INNER JOIN (tblServiceRequest INNER JOIN tblServiceTask ON tblServiceRequest.lngServiceRequestID = tblServiceTask.lngServiceRequestID) ON tblServiceEquipment.lngSEID = tblServiceTask.lngSEID ";
          break;

        case "T":
          quote = "'";
          filterField = "tblServiceTaskTech.strProviderID";
          sqlSelect = "SELECT tblServiceTask.lngServiceTaskID FROM tblServiceRequest INNER JOIN (tblServiceTask INNER JOIN tblServiceTaskTech ON tblServiceTask.lngServiceTaskID = tblServiceTaskTech.lngServiceTaskID) ON tblServiceRequest.lngServiceRequestID = tblServiceTask.lngServiceRequestID ";
          break;

        case "C":
          quote = "'";
          filterField = "tblServiceRequest.strShipTo";
          sqlSelect = "SELECT tblServiceTask.lngServiceTaskID FROM tblServiceRequest INNER JOIN tblServiceTask ON tblServiceRequest.lngServiceRequestID = tblServiceTask.lngServiceRequestID ";
          break;

        case "I":
          quote = "'";
          if (statusType == 6)
          {
            sqlSelect = "SELECT tblInventorySerialized.ItemNumber FROM tblInventorySerialized ";
            groupBy = "GROUP BY tblInventorySerialized.ItemNumber";
            filterField = "tblInventorySerialized.ItemNumber";
          }
          else if (statusType == 5)
          {
            sqlSelect = "SELECT tblInventorySerialized.ItemNumber FROM tblInventorySerialized ";
            groupBy = "GROUP BY tblInventorySerialized.ItemNumber";
            filterField = "tblInventorySerialized.ItemNumber";
          }
          else
          {
            filterField = "tblInventory.ItemNumber";
            sqlSelect = "SELECT tblInventory.ItemNumber FROM tblInventory ";
          }
          break;

        default:
          sqlSelect = "SELECT tblServiceTask.lngServiceTaskID FROM tblServiceRequest INNER JOIN tblServiceTask ON tblServiceRequest.lngServiceRequestID = tblServiceTask.lngServiceRequestID ";
          break;
      }
      for (int i = 0; i < standardReport.tblFilter.Count; i++)
      {
        if (i == 0)
        {
          sqlWhere = sqlWhere + $" AND (({filterField}= {quote}{standardReport.tblFilter[i].sFilterID.ToString()}{quote}) ";
          continue;
        }
        sqlWhere = sqlWhere + $" OR ({filterField}= {quote}{standardReport.tblFilter[i].sFilterID.ToString()}{quote}) ";
      }
      if (standardReport.tblFilter.Count > 0)
      {
        sqlWhere = sqlWhere + ")";
      }
      sqlWhere = sqlWhere + $" {groupBy} ";
      // The connection is opened inside each category's try block, so a failure to open is
      // swallowed in the same way as a query error.
      OleDbConnection selectConnection = new OleDbConnection(db.ConnectionString);
      if (category == "Service")
      {
        try
        {
          selectConnection.Open();
          // Only tasks with a start date are loaded. Each task ID is stored as text in sLinkID.
          string cmdText = "SELECT lngServiceTaskID, dtmServiceTaskStartDate FROM tblServiceTask  WHERE dtmServiceTaskStartDate IS NOT NULL";
          OleDbCommand command = new OleDbCommand(cmdText, selectConnection);
          OleDbDataReader reader = command.ExecuteReader();
          while (reader.Read())
          {
            DataSetStandardReport.tblRecordsRow row = standardReport.tblRecords.NewtblRecordsRow();
            row.sLinkID = Convert.ToString(reader["lngServiceTaskID"]);
            standardReport.tblRecords.AddtblRecordsRow(row);
          }
          reader.Close();
          command.Dispose();
        }
        catch (Exception)
        {
        }
        // Records read before any exception stay in the table. The generator runs if at least one
        // was read, with extended 1 and an empty function name.
        if (standardReport.tblRecords.Count > 0)
        {
          ServiceCommon.doXML_withFilter(dateRangeField, standardReport, 1, "");
        }
      }
      else if (category == "Inventory")
      {
        try
        {
          selectConnection.Open();
          // Every tblInventory row is loaded with no purged-item or item-type condition, and each
          // item number goes into sLinkID.
          string inventorySql = "SELECT * FROM tblInventory";
          OleDbCommand inventoryCommand = new OleDbCommand(inventorySql, selectConnection);
          OleDbDataReader inventoryReader = inventoryCommand.ExecuteReader();
          while (inventoryReader.Read())
          {
            DataSetStandardReport.tblRecordsRow inventoryRow = standardReport.tblRecords.NewtblRecordsRow();
            inventoryRow.sLinkID = Convert.ToString(inventoryReader["ItemNumber"]);
            standardReport.tblRecords.AddtblRecordsRow(inventoryRow);
          }
          inventoryReader.Close();
          inventoryCommand.Dispose();
        }
        catch (Exception)
        {
        }
        if (standardReport.tblRecords.Count > 0)
        {
          // Passed status type 5, extended 0 and an empty function name.
          InventoryCommon.doXML_withFilter(5, standardReport, 0, "");
        }
      }
      // Runs for every category, including ones that load nothing and so never opened the
      // connection.
      selectConnection.Dispose();
      standardReport.Dispose();
    }
  }
}
