/*
 * Gathers the data for one return order, identified by its number, over a single OleDb connection.
 * With the XML flag set, it copies the order, requester, customers, meters, equipment, linked
 * task, invoice and sales order into a typed DataSetReturnOrder, adds address blocks and writes
 * the set with its schema as XML into Program.sListeningFolder. Without the flag, it reads only
 * the bill-to, ship-to and warehouse values. Values read early, such as the order ID, the
 * equipment ID, the links and the customer IDs, choose the rows of later queries, so the steps
 * must run in this order. Both paths register email recipients and move the shared .index file
 * into the listening folder.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.IO;
using System.Threading.Tasks;

namespace ZenriLia
{
    /// <summary>
    /// Static helper with no state of its own; each call opens its own connection and works only
    /// with locals.
    /// </summary>
    class ReturnOrderXML
    {
        /// <summary>
        /// Runs the query steps one after another, filling ds table by table, and ends by writing
        /// the XML file; any exception inside the try is logged through Program.WriteError and not
        /// rethrown.
        /// </summary>
        public static void doXML(string sReturnOrderNumber, bool ysnXMLDataset)
        {
            // These locals carry results from one step to the next; for example, lngID from the
            // return order picks the meter rows and strInvoiceLink picks the task and invoice
            // rows. If a query returns no rows, the defaults stay (0 or ""), and the later queries
            // then simply match nothing.
            string query = "";
            string CustomerID = "";
            string ShiptoCustomerID = "";
            string name = "";
            long lngCurrencyID = 0;
            string sMarkdownDesc = "Return Order";
            int lngID = 0;
            int lngReturnSEID = 0;
            int lngSECID = 0;
            int lngServiceTaskID = 0;
            string strInvoiceLink = "";
            string strSONumberLink = "";
            string strDeptReference = "";
            string strWarehouse = "";

            // The DB-only path runs outside the try below, so an exception from doDB reaches the
            // caller of doXML instead of Program.WriteError.
            if (!ysnXMLDataset)
            {
                doDB(sReturnOrderNumber);
                return;
            }

            try
            {
                // This one connection serves every query and the AddressBlocks calls further down;
                // it is closed only after the XML file has been written.
                OleDbConnection iConnection = new OleDbConnection(db.ConnectionString);
                iConnection.Open();
                OleDbCommand iCommand = new OleDbCommand();
                iCommand.Connection = iConnection;

                DataSetReturnOrder ds = new DataSetReturnOrder();

                // tblReturnOrder
                	db.getReturnOrder_FieldList();
                    // db.getReturnOrder_FieldList() is called just before
                    // db.tblReturnOrder_FieldList is read into the SELECT. After the field list
                    // come 5 lookup columns (reason, reason description, status, status
                    // description, type) and then 11 requester columns; the copy loop below
                    // depends on this order.
                    query = string.Format("SELECT {0}, tblReturnOrderReasons.sReason, tblReturnOrderReasons.sDescription as ReasonDesc, tblReturnOrderStatus.sStatus, tblReturnOrderStatus.sDescription as StatusDesc, tblTransactionTypes.sType, tblRequester.FirstName, tblRequester.MiddleInitial, tblRequester.LastName, tblRequester.Comments, tblRequester.Phone, tblRequester.intExtension, tblRequester.RequesterFax, tblRequester.RequesterOtherPhone, tblRequester.strRequesterPager, tblRequester.strRequesterEmail, tblRequester.strRequesterTitle  ", db.tblReturnOrder_FieldList);
                
                    
                    // Every lookup table is RIGHT JOINed toward tblReturnOrder and the requester
                    // is LEFT JOINed, so the order row is still returned when its reason, status,
                    // type or requester is missing; those columns then come back as DBNull.
                    query = query + "FROM (tblReturnOrderStatus RIGHT JOIN (tblReturnOrderReasons RIGHT JOIN (tblTransactionTypes RIGHT JOIN tblReturnOrder ON tblTransactionTypes.lngTransactionTypeID = tblReturnOrder.lngTransactionTypeID) ON tblReturnOrderReasons.lngID = tblReturnOrder.lngReturnReasonID) ON tblReturnOrderStatus.lngID = tblReturnOrder.lngOrderStatusID) LEFT JOIN tblRequester ON tblReturnOrder.lngRequesterID = tblRequester.RequesterID ";
                    
                    // The order number is quoted as a string literal, so EscapeSql doubles any
                    // single quote in it first.
                    query = query + string.Format("WHERE (((tblReturnOrder.strReturnOrderNumber)='{0}'))",  EscapeSql(sReturnOrderNumber));

                    OleDbDataReader dataReader = db.getDataReader(iCommand, query);

                    while (dataReader.Read())
                    {
                        /* -----Iteration through records Comment---------
                         * lngID
                         * lngReturnSEID
                         * lngSECID
                         * strInvoiceNumberLink
                         * strSalesOrderNumberLink
                         * lngServiceTaskIDLink
                        */
                            
                        lngID = Convert.ToInt32(dataReader["lngID"]);
                        // Convert.ToInt32 throws on DBNull, so a null lngID or lngReturnSEID ends
                        // in the catch below. lngSECID and lngServiceTaskIDLink are tested first
                        // because DBNull.ToString() gives an empty string, which maps them to 0.
                        lngReturnSEID = Convert.ToInt32(dataReader["lngReturnSEID"]);
                        lngSECID = string.IsNullOrEmpty(dataReader["lngSECID"].ToString()) ? 0 : Convert.ToInt32(dataReader["lngSECID"]);
                        strInvoiceLink = dataReader["strInvoiceNumberLink"].ToString();
                        strSONumberLink = dataReader["strSalesOrderNumberLink"].ToString();
                        lngServiceTaskID = string.IsNullOrEmpty(dataReader["lngServiceTaskIDLink"].ToString()) ? 0 : Convert.ToInt32(dataReader["lngServiceTaskIDLink"]);
                        strWarehouse = dataReader["strReturnWarehouse"].ToString();
                        
                        // If several rows match the number, every row is added to ds, but the
                        // locals above keep the values of the last row read.
                        DataSetReturnOrder.tblReturnOrderRow dsRow = ds.tblReturnOrder.NewtblReturnOrderRow();

                        // Dropping the last 11 columns leaves the requester fields out of
                        // tblReturnOrder. For example, with a field list of N columns FieldCount
                        // is N + 16, so indices 0 to N + 4 are copied: the field list plus the
                        // five lookup columns.
                        for (int i = 0; i < dataReader.FieldCount - 11; i++)
                        {
                            dsRow[i] = dataReader.GetValue(i);
                        }

                        ds.tblReturnOrder.AddtblReturnOrderRow(dsRow);

                        // With the LEFT JOIN, an order without a requester yields a DBNull
                        // FirstName, which reads as empty; no tblRequester row is added then, and
                        // the requester table stays empty.
                        if (!string.IsNullOrEmpty(dataReader["FirstName"].ToString()))
                        {
                               // add a dataset memory table for tblRequester
                                DataSetReturnOrder.tblRequesterRow tblRequester = ds.tblRequester.NewtblRequesterRow();
                                // Positions 0 to 10 follow the order of the 11 requester columns
                                // in the SELECT, all stored as strings.
                                tblRequester[0] = dataReader["FirstName"].ToString();
                                tblRequester[1] = dataReader["MiddleInitial"].ToString();
                                tblRequester[2] = dataReader["LastName"].ToString();
                                tblRequester[3] = dataReader["Comments"].ToString();
                                tblRequester[4] = dataReader["Phone"].ToString();
                                tblRequester[5] = dataReader["IntExtension"].ToString();
                                tblRequester[6] = dataReader["RequesterFax"].ToString();
                                tblRequester[7] = dataReader["RequesterOtherPhone"].ToString();
                                tblRequester[8] = dataReader["strRequesterPager"].ToString();
                                tblRequester[9] = dataReader["strRequesterEmail"].ToString();
                                tblRequester[10] = dataReader["strRequesterTitle"].ToString();

                                ds.tblRequester.AddtblRequesterRow(tblRequester);
                        }
                    }
                dataReader.Close();

                // tblAddress
                	query = "SELECT tblCustomers.CustomerID, tblCustomers.CompanyName, tblCustomers.TypeofCustomer, tblCustomers.Address1, tblCustomers.Address2, tblCustomers.City, tblCustomers.ZipCode, tblCustomers.Country, tblCustomers.strRegionID, tblCustomers.EMail, tblTaxGroups.GroupCode, tblCustomers.DiscountPercent, tblCustomers.Active, tblCustomers.Comments, tblCustomers.ysnCreditHold, tblCustomers.strHeldBy, tblCustomers.dtmHeldDate, tblPaymentTerms.PaymentTerm, tblCustomers.Phone, tblCustomers.Fax, tblCustomers.OtherPhone, tblCustomers.CreditLimit, tblCustomers.strAttention, tblCustomers.State, tblCustomers.strSalesperson, tblPaymentTypes.strMethod, tblCustomers.dtmStartDate, tblCustomers.strWebsite, tblCustomers_1.CustomerID AS ShiptoCustomerID, tblCustomers_1.CompanyName AS ShiptoCompanyName, tblCustomers_1.TypeofCustomer AS ShiptoTypeofCustomer, tblCustomers_1.Address1 AS ShiptoAddress1, tblCustomers_1.Address2 AS ShiptoAddress2, tblCustomers_1.City AS ShiptoCity, tblCustomers_1.ZipCode AS ShiptoZipCode, tblCustomers_1.Country AS ShiptoCountry, tblCustomers_1.strRegionID AS ShiptostrRegionID, tblCustomers_1.EMail AS ShiptoEMail, tblTaxGroups_1.GroupCode AS ShiptoGroupCode, tblCustomers_1.DiscountPercent AS ShiptoDiscountPercent, tblCustomers_1.Active AS ShiptoActive, tblCustomers_1.Comments AS ShiptoComments, tblCustomers_1.ysnCreditHold AS ShiptoysnCreditHold, tblCustomers_1.strHeldBy AS ShiptostrHeldBy, tblCustomers_1.dtmHeldDate AS ShiptodtmHeldDate, tblCustomers_1.Phone AS ShiptoPhone, tblCustomers_1.Fax AS ShiptoFax, tblCustomers_1.OtherPhone AS ShiptoOtherPhone, tblCustomers_1.CreditLimit AS ShiptoCreditLimit, tblCustomers_1.strAttention AS ShiptostrAttention, tblCustomers_1.State AS ShiptoState, tblCustomers_1.strSalesperson AS ShiptostrSalesperson, tblPaymentTypes_1.strMethod AS ShiptostrMethod, tblCustomers_1.intBillingMethod AS ShiptointBillingMethod, tblCustomers_1.dtmStartDate AS ShiptodtmStartDate, tblCustomers_1.strWebsite AS ShiptostrWebsite ";
                    // Both customers are INNER JOINed, through strBillTo and through strShipTo, so
                    // a row comes back only when both customer records exist; otherwise CustomerID
                    // and ShiptoCustomerID stay "" for the address and recipient steps.
                    query = query + "FROM (tblReturnOrder INNER JOIN (tblPaymentTerms RIGHT JOIN (tblTaxGroups RIGHT JOIN (tblCustomers LEFT JOIN tblPaymentTypes ON tblCustomers.lngPaymentTypeID = tblPaymentTypes.lngPaymentTypeID) ON tblTaxGroups.GroupID = tblCustomers.TaxGroupID) ON tblPaymentTerms.PaymentTerm = tblCustomers.strDefaultPaymentTerm) ON tblReturnOrder.strBillTo = tblCustomers.CustomerID) INNER JOIN (((tblPaymentTerms AS tblPaymentTerms_1 RIGHT JOIN tblCustomers AS tblCustomers_1 ON tblPaymentTerms_1.PaymentTerm = tblCustomers_1.strDefaultPaymentTerm) LEFT JOIN tblPaymentTypes AS tblPaymentTypes_1 ON tblCustomers_1.lngPaymentTypeID = tblPaymentTypes_1.lngPaymentTypeID) LEFT JOIN tblTaxGroups AS tblTaxGroups_1 ON tblCustomers_1.TaxGroupID = tblTaxGroups_1.GroupID) ON tblReturnOrder.strShipTo = tblCustomers_1.CustomerID ";
                    query = query + string.Format("WHERE (((tblReturnOrder.strReturnOrderNumber)='{0}'))",  EscapeSql(sReturnOrderNumber));
                   
                    dataReader = db.getDataReader(iCommand, query);

                    while (dataReader.Read())
                    {
                        // The columns are copied by position, so the tblCustomer table of the
                        // dataset must list its columns in the order of the SELECT above, with
                        // bill-to fields first and the Shipto aliases after them.
                        DataSetReturnOrder.tblCustomerRow dsRow = ds.tblCustomer.NewtblCustomerRow();

                        for (int i = 0; i < dataReader.FieldCount; i++)
                        {
                            dsRow[i] = dataReader.GetValue(i);

                            // These two IDs are set on every pass of the column loop, but they
                            // come from the same row, so each row ends with its own bill-to and
                            // ship-to IDs; the last row read wins.
                            CustomerID = dataReader["CustomerID"].ToString();
                            ShiptoCustomerID = dataReader["ShiptoCustomerID"].ToString();
                        }
                        ds.tblCustomer.AddtblCustomerRow(dsRow);
                    }
                dataReader.Close();

                //tblReturnOrderMeters
                	db.getReturnOrderMeters_FieldList();
                    query = string.Format("SELECT {0}, tblServiceEquipmentMeter.strMeterName, tblServiceEquipmentMeter.strMeterLocation ", db.tblReturnOrderMeters_FieldList);
                    query = query + "FROM tblServiceEquipmentMeter INNER JOIN tblReturnOrderMeters ON tblServiceEquipmentMeter.lngSEMID = tblReturnOrderMeters.lngSEMID ";
                    // lngID is numeric and goes unquoted. It is still 0 when no return order was
                    // found, and then no meters match.
                    query = query + string.Format("WHERE (((tblReturnOrderMeters.lngReturnOrderID)={0}))", lngID);
                    
                    dataReader = db.getDataReader(iCommand, query);

                    while (dataReader.Read())
                    {
                        // Each meter row holds the tblReturnOrderMeters field list followed by the
                        // meter name and location from tblServiceEquipmentMeter; the INNER JOIN
                        // leaves out meters that have no equipment-meter record.
                        DataSetReturnOrder.tblReturnOrderMetersRow dsRow = ds.tblReturnOrderMeters.NewtblReturnOrderMetersRow();

                        for (int i = 0; i < dataReader.FieldCount; i++)
                        {
                            dsRow[i] = dataReader.GetValue(i);
                        }

                        ds.tblReturnOrderMeters.AddtblReturnOrderMetersRow(dsRow);

                    }
                dataReader.Close();

                // tblServiceEquipment
                	db.getSE_FieldList();
                    // db.getSE_FieldList() runs before db.tblSE_FieldList is read. The equipment
                    // row is chosen by lngReturnSEID from the return order, and the INNER JOIN on
                    // tblMCMN returns it only when a model record exists.
                    query = string.Format("SELECT {0}, tblMCMN.strModelClass, tblMCMN.strModelNumber ", db.tblSE_FieldList);
                    query = query + "FROM tblMCMN INNER JOIN tblServiceEquipment ON tblMCMN.lngMCMNID = tblServiceEquipment.lngMCMNID ";
                    query = query + string.Format("WHERE (((tblServiceEquipment.lngSEID)={0}))",  lngReturnSEID);
                    
                    dataReader = db.getDataReader(iCommand, query);

                    while (dataReader.Read())
                    {
                        DataSetReturnOrder.tblServiceEquipmentRow dsRow = ds.tblServiceEquipment.NewtblServiceEquipmentRow();

                        for (int i = 0; i < dataReader.FieldCount; i++)
                        {
                            dsRow[i] = dataReader.GetValue(i);
                        }

                        ds.tblServiceEquipment.AddtblServiceEquipmentRow(dsRow);
                    }
                dataReader.Close();

                // Service Task Linking
                	if (lngServiceTaskID != 0)
                	{
                        // Database Specific changes made here
                        if (db.iDatabaseType == 1) // Microsoft Access
                        {
                            // lngServiceTaskID only decides whether this step runs; the task rows
                            // are then picked by the linked invoice number. The two branches
                            // differ only in SQL dialect: the type-1 branch uses &, IIf and
                            // DISTINCTROW, and the other uses + and CASE.
                            query  = "SELECT DISTINCTROW tblServiceTask.lngServiceTaskID, tblServiceTask.strServiceTaskNumber AS TaskNumber, [tblServiceTaskType].[strDescription] & '--' & [tblServiceTask].[memDescription] AS TaskDescription, tblServiceTask.memWorkPerformed AS WorkPerformed, tblServiceTask.ysnPMPerformed AS PMDone, tblServiceTaskType.strDescription AS ServiceType, tblServiceEquipment.strSerialNumber AS SerialNo, tblServiceEquipment.strDescription AS SUDescription, tblServiceRequest.dtmServiceRequestStartDate AS RequestDate, tblServiceTask.dtmServiceTaskEndDate AS ServiceDate, IIf(IsNull([strModelClass]),'',[strModelClass] & '/' & [strModelNumber]) AS ModelNo, tblServiceRequest.strSalesOrderNumber AS ReqSO, tblServiceTask.lngSECID, tblServiceTask.strLabourRateID, tblServiceTask.intLabourIncludedFlag, tblServiceEquipment.strUnitID,tblServiceEquipment.strLocation, tblRequester.FirstName, tblRequester.LastName ";
                        }
                        else 
                        {
                            query  = "SELECT tblServiceTask.lngServiceTaskID, tblServiceTask.strServiceTaskNumber AS TaskNumber, [tblServiceTaskType].[strDescription] + '--' + [tblServiceTask].[memDescription] AS TaskDescription, tblServiceTask.memWorkPerformed AS WorkPerformed, tblServiceTask.ysnPMPerformed AS PMDone, tblServiceTaskType.strDescription AS ServiceType, tblServiceEquipment.strSerialNumber AS SerialNo, tblServiceEquipment.strDescription AS SUDescription, tblServiceRequest.dtmServiceRequestStartDate AS RequestDate, tblServiceTask.dtmServiceTaskEndDate AS ServiceDate, CASE WHEN ([strModelClass] = null) Then '' else ([strModelClass] + '/' + [strModelNumber]) end AS ModelNo, tblServiceRequest.strSalesOrderNumber AS ReqSO, tblServiceTask.lngSECID, tblServiceTask.strLabourRateID, tblServiceTask.intLabourIncludedFlag, tblServiceEquipment.strUnitID,tblServiceEquipment.strLocation, tblRequester.FirstName, tblRequester.LastName ";
                        }

                        // tblInvoice is INNER JOINed to tblServiceTask on strInvoiceNumber, so
                        // only tasks billed on the linked invoice are returned. With an empty
                        // strInvoiceLink, no rows match.
                        query = query + "FROM tblInvoice INNER JOIN ((tblMCMN RIGHT JOIN tblServiceEquipment ON tblMCMN.lngMCMNID = tblServiceEquipment.lngMCMNID) RIGHT JOIN (tblServiceTaskType INNER JOIN ((tblRequester RIGHT JOIN tblServiceRequest ON tblRequester.RequesterID = tblServiceRequest.lngRequesterID) INNER JOIN tblServiceTask ON tblServiceRequest.lngServiceRequestID = tblServiceTask.lngServiceRequestID) ON tblServiceTaskType.lngServiceTaskTypeID = tblServiceTask.lngServiceTaskTypeID) ON tblServiceEquipment.lngSEID = tblServiceTask.lngSEID) ON tblInvoice.strInvoiceNumber = tblServiceTask.strInvoiceNumber ";
                        query = query + string.Format("WHERE (((tblInvoice.strInvoiceNumber)='{0}'))",  EscapeSql(strInvoiceLink));

                        dataReader = db.getDataReader(iCommand, query);

                        while (dataReader.Read())
                        {
                            DataSetReturnOrder.tblTaskRow dsRow = ds.tblTask.NewtblTaskRow();

                            for (int i = 0; i < dataReader.FieldCount; i++)
                            {
                                // FirstName and LastName are the last two columns. They are merged
                                // into name, which the address step uses, and are not copied into
                                // tblTask, so their positions in dsRow stay unset.
                                name = db.checkEmpty(dataReader["FirstName"].ToString()) + " " + db.checkEmpty(dataReader["LastName"].ToString());

                                if (dataReader.GetName(i) != "FirstName" && dataReader.GetName(i) != "LastName")
                                {
                                    dsRow[i] = dataReader.GetValue(i);
                                }
                            }
                            ds.tblTask.AddtblTaskRow(dsRow);
                        }
                        dataReader.Close();
                    }

                // tblInvoice
                	if (!string.IsNullOrEmpty(strInvoiceLink))
                	{
                        // The invoice step runs only when the return order has an invoice link.
                        // db.getInvoice_FieldList() is called before db.tblInvoice_FieldList is
                        // used.
                        db.getInvoice_FieldList();
                        query = string.Format("SELECT {0} FROM tblCurrency RIGHT JOIN tblInvoice ON tblCurrency.lngCurrencyID = tblInvoice.lngCurrencyID ", db.tblInvoice_FieldList);
                        query = query + string.Format("WHERE (((tblInvoice.strInvoiceNumber)='{0}'))",  EscapeSql(strInvoiceLink));

                        dataReader = db.getDataReader(iCommand, query);

                        while (dataReader.Read())
                        {
                            // long.Parse needs a non-empty lngID column; a DBNull value parses as
                            // "" and throws, ending in the catch below.
                            lngCurrencyID = long.Parse(dataReader["lngID"].ToString());
                            // sDeptReference from the invoice is passed on only to the bill-to
                            // address block.
                            strDeptReference = dataReader["sDeptReference"].ToString();

                            DataSetReturnOrder.tblInvoiceRow dsRow = ds.tblInvoice.NewtblInvoiceRow();

                            for (int i = 0; i < dataReader.FieldCount; i++)
                            {
                                dsRow[i] = dataReader.GetValue(i);
                            }

                            ds.tblInvoice.AddtblInvoiceRow(dsRow);
                        }
                        dataReader.Close();
                    }

                // tblSalesOrder
                	if (!string.IsNullOrEmpty(strSONumberLink))
                	{
                        // The SELECT has 33 columns, with FirstName at index 13 and the ten
                        // requester columns from MiddleInitial to strRequesterTitle at the end;
                        // the copy loop below relies on both positions.
                        query = "SELECT tblSalesOrder.strSalesOrderNumber, tblSalesOrder.dtmDate, tblSalesOrder.strCustomerPO, tblPaymentTerms.PaymentTerm, tblSalesOrder.strSalesman, tblSalesOrder.strOrderSource, tblSalesOrder.strShippedVia, tblSalesOrder.memComments, tblSalesOrder.dblSubTotal, tblSalesOrder.dblDiscount, tblSalesOrder.dblOC, tblSalesOrder.dblTax, tblSalesOrder.lngID, tblRequester.FirstName , tblProviders.ProviderName, tblServiceRequestType.strServiceCode, tblSalesOrder.dtmETADate, tblPaymentScheduleTypes.strPaymentSchedule, tblSalesOrder.strBillTo, tblSalesOrder.strShipTo, tblSalesOrder.memTerms, tblSalesOrder.sDeptReference, tblSalesOrder.dblExchangeRate, tblRequester.MiddleInitial, tblRequester.LastName, tblRequester.Comments, tblRequester.Phone, tblRequester.intExtension, tblRequester.RequesterFax, tblRequester.RequesterOtherPhone, tblRequester.strRequesterPager, tblRequester.strRequesterEmail, tblRequester.strRequesterTitle ";
                        query = query + "FROM tblProviders RIGHT JOIN (tblRequester RIGHT JOIN (tblServiceRequestType RIGHT JOIN (tblPaymentTerms RIGHT JOIN (tblSalesOrder LEFT JOIN tblPaymentScheduleTypes ON tblSalesOrder.lngPaymentScheduleID = tblPaymentScheduleTypes.lngPaymentScheduleID) ON tblPaymentTerms.PaymentTerm = tblSalesOrder.strPaymentTerms) ON tblServiceRequestType.lngServiceRequestTypeID = tblSalesOrder.lngServiceRequestTypeID) ON tblRequester.RequesterID = tblSalesOrder.lngRequesterID) ON tblProviders.ProviderID = tblSalesOrder.strProviderID ";
                        query = query + string.Format("WHERE (((tblSalesOrder.strSalesOrderNumber)='{0}'))",  EscapeSql(strSONumberLink));
                    
                        dataReader = db.getDataReader(iCommand, query);

                        while (dataReader.Read())
                        {
                            DataSetReturnOrder.tblSalesRow dsRow = ds.tblSales.NewtblSalesRow();

                            // Compose a Submittted by Name
                            if (string.IsNullOrEmpty(dataReader["MiddleInitial"].ToString()))
                            {
                                name = string.Format("{0} {1}", db.checkEmpty(dataReader["FirstName"].ToString()), db.checkEmpty(dataReader["LastName"].ToString()));
                            }
                            else
                            {
                                name = string.Format("{0} {1} {2}", db.checkEmpty(dataReader["FirstName"].ToString()), db.checkEmpty(dataReader["LastName"].ToString()), db.checkEmpty(dataReader["MiddleInitial"].ToString()));
                            }

                            // FieldCount - 10 leaves out the ten trailing requester columns: with
                            // 33 columns, indices 0 to 22 are copied, through dblExchangeRate.
                            // Index 13 gets the composed name in place of the raw first name.
                            for (int i = 0; i < dataReader.FieldCount - 10; i++)
                            {
                                if (dataReader.GetName(i) == "FirstName")
                                {
                                    dsRow[i] = name;
                                }
                                else
                                {
                                    dsRow[i] = dataReader.GetValue(i);
                                }
                            }

                            ds.tblSales.AddtblSalesRow(dsRow);
                        }
                        dataReader.Close();
                    }

                // tblMiscellaneous addresses : Billto, Shipto
                DataSetReturnOrder.tblMiscellaneousRow tblMiscellaneous = ds.tblMiscellaneous.NewtblMiscellaneousRow();
                
                // name and strDeptReference hold whatever the earlier steps left in them: the
                // sales-order requester, else the last task requester, else "". The "RO_B" and
                // "RO_S" strings are passed to tell the bill-to block from the ship-to block.
                tblMiscellaneous[0] = AddressBlocks.getCustomerAddress(CustomerID, iConnection, string.Format("{0}{1}", "RO", "_B"), name, strDeptReference); // for tblInvoice and tblReturnOrder.strBillTo
                tblMiscellaneous[1] = AddressBlocks.getCustomerAddress(ShiptoCustomerID, iConnection, string.Format("{0}{1}", "RO", "_S"), name); // for tblReturnOrder.strShipTo
                // The company address and logo path are read through iCommand, which is still
                // bound to the open connection.
                tblMiscellaneous[2] = AddressBlocks.getCompanyAddress(iCommand);
                tblMiscellaneous[3] = Program.sCompanyName;
                tblMiscellaneous[4] = AddressBlocks.getLogoFilePath(iCommand);
                tblMiscellaneous[5] = sMarkdownDesc;
                // The warehouse address uses strReturnWarehouse from the last return-order row
                // read, or "" if none was found.
                tblMiscellaneous[7] = AddressBlocks.getWarehouseAddress(strWarehouse, "", "", "", iConnection);


                ds.tblMiscellaneous.AddtblMiscellaneousRow(tblMiscellaneous);

                // Email Recipients ---------------------------------------------------------
                EmailRecipients.addRecipients(655, "RO", strWarehouse, CustomerID, ShiptoCustomerID, "", false); // Send to Email Recipients list

                // move index file after complete to allow BIE to process
                System.IO.File.Move(Program.sInstallDir + Program.sSharedFileName + ".index", Program.sListeningFolder + Program.sSharedFileName + ".index");  

                // Write XML save file
                if (ds != null)
                {
                    // FileMode.Create overwrites an existing file of the same name.
                    // XmlWriteMode.WriteSchema embeds the dataset schema, so a reader can rebuild
                    // the typed tables from the file alone.
                    System.IO.FileStream fs = new System.IO.FileStream(string.Format("{0}{1}.xml", Program.sListeningFolder + "\\", Program.sSharedFileName), System.IO.FileMode.Create);
                    ds.WriteXml(fs, XmlWriteMode.WriteSchema);
                    fs.Close();
                    // Close Connection
                    iConnection.Close();
                }

            } catch (Exception ex)
            {
                // query holds the last SQL built. For a failure inside a query step this is the
                // failing statement; for a later failure, such as the file move, it is just the
                // last query that ran.
                Program.WriteError(string.Format("ReturnOrderXML{0}\r\n SQL = {1}", ex.Message, query));
            }
        }

        /// <summary>
        /// Reads only the first matching return-order row for its bill-to, ship-to and warehouse.
        /// It then registers the same email recipients and moves the .index file as the XML path
        /// does, without building a dataset. It has no try/catch, so database and file errors go to
        /// the caller.
        /// </summary>
        public static void doDB(string sReturnOrderNumber)
        {
            string query = "";
            string CustomerID = "";
            string ShiptoCustomerID = "";
            string sWarehouse = "";
            
            OleDbConnection iConnection = new OleDbConnection(db.ConnectionString);
            iConnection.Open();
            OleDbCommand iCommand = new OleDbCommand();
            iCommand.Connection = iConnection;

            OleDbDataReader dataReader = null;

            // Only three columns are needed here, and the order number is escaped the same way as
            // in doXML.
            query = string.Format("SELECT tblReturnOrder.strBillTo, tblReturnOrder.strShipTo, tblReturnOrder.strReturnWarehouse FROM tblReturnOrder WHERE (((tblReturnOrder.strReturnOrderNumber)='{0}'))", EscapeSql(sReturnOrderNumber));

            dataReader = db.getDataReader(iCommand, query);
            // first row service request/task
            dataReader.Read();
            // HasRows is checked after Read(); if no order matches, no recipients are added and
            // the .index file stays where it is.
            if (dataReader.HasRows)
            {
                CustomerID = dataReader["strBillTo"].ToString();
                ShiptoCustomerID = dataReader["strShipTo"].ToString();
                sWarehouse = dataReader["strReturnWarehouse"].ToString();
                
                // Email Recipients ---------------------------------------------------------
                EmailRecipients.addRecipients(655, "RO", sWarehouse, CustomerID, ShiptoCustomerID, "", false); // Send to Email Recipients list

                // move index file after complete to allow BIE to process
                System.IO.File.Move(Program.sInstallDir + Program.sSharedFileName + ".index", Program.sListeningFolder + Program.sSharedFileName + ".index");  
            }
            // The reader, command and connection are disposed in this order only when no exception
            // occurred before these lines.
            dataReader.Close();
            dataReader.Dispose();
            iCommand.Dispose();
            iConnection.Dispose();
        }

        // doubles single quotes so a value stays inside its SQL string literal
        private static string EscapeSql(string value)
        {
            // A null value becomes an empty literal. For example, A'1 becomes A''1, which the SQL
            // string literal '...' reads back as A'1.
            return value == null ? "" : value.Replace("'", "''");
        }
    }
}
