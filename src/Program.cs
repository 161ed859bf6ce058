/*
 * Turns one packed command-line argument into a report job. It reads the install folder and
 * database-held paths, picks a listening folder by report type, starts ReportsXML.exe on that
 * folder, then has a per-document module write the data and copies the matching .repx layout
 * beside it. The static properties are state shared across these steps, so order matters:
 * sInstallDir and the database paths are set before the folder is chosen, and sSharedFileName is
 * set before the data writers and copyRepxFile run. Batch types hand the work to each module's
 * doBatchProcess instead. Failures go to timestamped log files through WriteError, or to the
 * console with a pause for the enter key.
 */
using System;
using System.Linq;
using System.IO;
using System.Runtime.InteropServices;
using System.Diagnostics;
using System.Reflection;

namespace ZenriLia
{
    class Program
    {
		/// <summary>
		/// Called only in the viewer case, to bring the started ReportsXML window to the front.
		/// </summary>
		[DllImport("user32.dll")]
		private static extern bool SetForegroundWindow(IntPtr hWnd);

		/// <summary>
		/// Install folder with a trailing backslash, set by getInstallDir; other paths are built by
		/// plain concatenation onto it, e.g. "C:\App\" + "TempReports".
		/// </summary>
		public static string sInstallDir { get; set; }
        public static string sSharedFileName { get; set; }
        /// <summary>
        /// Folder passed to ReportsXML.exe, chosen from the report type; a backslash is appended to
        /// it after the viewer starts.
        /// </summary>
        public static string sListeningFolder { get; set; }
        /// <summary>
        /// Log folder from tblOptions with any trailing backslash removed, or "C:" when empty;
        /// WriteError adds the separator itself.
        /// </summary>
        public static string sLogPath { get; set; }
        /// <summary>
        /// Company name from the fifth argument field, blanked by getPaths when ysnShowCompanyName
        /// is false.
        /// </summary>
        public static string sCompanyName { get; set; }
        /// <summary>
        /// Copy of the same field that getPaths leaves untouched, so it still holds the name when
        /// sCompanyName is blanked.
        /// </summary>
        public static string sCompanyNameHeader { get; set; }
        /// <summary>
        /// Network folder the .repx layouts are copied from, read from
        /// tblPreferencesDefaultReports.
        /// </summary>
        public static string sUNCPath { get; set; }
        public static string sMSUser { get; set; }
        public static string sReportName { get; set; }
        /// <summary>
        /// Assembly version, printed in the console banner and written at the top of each log
        /// entry.
        /// </summary>
        public static string sVersion { get; set; }

        static void Main(string[] args)
        {
            // This outer try catches any failure in the whole flow, including a short argument
            // list or an unknown report type, and ends with a console pause instead of an
            // unhandled crash.
            try
            {
                Assembly ExecutingAssembly = Assembly.GetExecutingAssembly();
                AssemblyName Assemblyname = ExecutingAssembly.GetName();
                sVersion = Assemblyname.Version.ToString();

                Console.WriteLine(string.Format("Miracle Service Report Datasource :: {0}", sVersion));
                Console.WriteLine("\n");
                Console.WriteLine("Configuring your report...");
                Console.WriteLine("\n");

                string sCommandCD = "";
                string sVar = "";
                string sReportType = "";
                string sDefaultPrinterName = "";
                string sConnectionString = "";

                // The first argument packs eight fields separated by "|||", e.g.
                // "INV|||1042|||batch|||Invoice.repx|||Co|||Printer|||user|||conn". Fewer than
                // eight fields throws IndexOutOfRangeException at the first missing index, caught
                // by the outer catch; with no arguments the locals stay empty and sReportName
                // stays null.
                if (args.Length != 0)
                {
                    string[] arrSplit = new string[] { "|||" };
                    string[] argv = args[0].Split(arrSplit, StringSplitOptions.None);

                    sCommandCD = argv[0].ToString(); // Report Type = Invoice, Sales Order, Purchase Order 
                    sVar = argv[1].ToString(); // Document Number
                    sReportType = argv[2].ToString(); // viewer, print 
                    sReportName = argv[3].ToString(); // File name of the report 
                    sCompanyName = argv[4].ToString();
                    sCompanyNameHeader = argv[4].ToString();
                    // Besides a printer name, this sixth field steers the PK branch when it is "T"
                    // and is passed to ErrorLogCommon for the ERROR code.
                    sDefaultPrinterName = argv[5].ToString();
                    sMSUser = argv[6].ToString();
                    sConnectionString = argv[7].ToString();
                }
				// The connection string from the arguments is passed on before getPaths issues its
				// db.getDataField2 queries, and sInstallDir is set before the folder switch below
				// concatenates onto it.
				db.getUserConnectionString(sConnectionString);
				getInstallDir();
                getPaths();
                // Example: "viewer" with sInstallDir "C:\App\" gives "C:\App\TempReports". Any
                // other type leaves sListeningFolder null, Directory.Exists returns false and
                // CreateDirectory(null) throws ArgumentNullException into the outer catch.
                switch (sReportType)
                {
                    case "print":
                        sListeningFolder = sInstallDir + "TempReportsPrint";
                        break;
                    case "viewer":
                        sListeningFolder = sInstallDir + "TempReports";
                        break;
                    case "batch":
                        sListeningFolder = sInstallDir + "TempReportsBatch";
                        break;
                    case "batchpdf":
                        sListeningFolder = sInstallDir + "TempReportsBatchPDF";
                        break;
                }
                // The folder is created before the viewer starts, because ReportsXML.exe receives
                // it as an argument and the data writers put their files into it.
                if (!Directory.Exists(sListeningFolder))
                {
                    Directory.CreateDirectory(sListeningFolder);
                }
                try
                {
                    Process ReportViewer = new Process();
                    // The arguments are the report type and two quoted paths, e.g. viewer
                    // "C:\App\TempReports" "D:\Logs"; the quotes keep paths with spaces as single
                    // arguments. The folder has no trailing backslash at this point.
                    ReportViewer.StartInfo = new ProcessStartInfo(sInstallDir + "ReportsXML.exe", sReportType + " \"" + sListeningFolder + "\" \"" + sLogPath + "\"");
                    ReportViewer.Start();
                    // Close releases this Process object's resources without stopping the viewer,
                    // which keeps running while the data is written below.
                    ReportViewer.Close();

                    if (sReportType == "viewer")
                    {
                        // ReportsXML is looked up by process name because the Process object above
                        // has already been closed.
                        Process[] processCollection = Process.GetProcessesByName("ReportsXML");
						foreach (Process p in processCollection)
						{
							SetForegroundWindow(processCollection[0].MainWindowHandle);
						}
					}
				}
				catch (Exception ex)
                {
                    // A launch failure ends Main here, before any data file is written or any
                    // layout copied; ReadLine keeps the message on screen until enter is pressed.
                    Console.WriteLine(string.Format("ERROR Starting Report Viewer: {0}", ex.Message));
                    Console.WriteLine("Press enter key to exit.");
                    Console.ReadLine();
                    return;
                }
                // From here on the listening folder ends in a backslash, in the form the data
                // writers and copyRepxFile receive.
                sListeningFolder = sListeningFolder + "\\";

                // For Batch Export, only
                if (sReportType == "batch" || sReportType == "batchpdf")
                {
                    // Batch dispatch by command code: CSI and CSB run the same customer statement
                    // batch with true and false. An unrecognized code does nothing, and no layout
                    // is copied because copyRepxFile runs only in the else branch.
                    switch (sCommandCD)
                    {
                        case "INV":
                            InvoiceXML.doBatchProcess();
                            break;
                        case "SO":
                            SOXML.doBatchProcess();
                            break;
                        case "SEC":
                            ContractXML.doBatchProcess();
                            break;
                        case "PO":
                            POXML.doBatchProcess();
                            break;
                        case "PK":
                            PickingSlipXML.doBatchProcess();
							break;
						case "CSI":
							CustomerStatementXML.doBatchProcess(true);
							break;
						case "CSB":
							CustomerStatementXML.doBatchProcess(false);
							break;
                        case "TASK":
                            TaskTicketXML.doBatchProcess();
                            break;
                    }
                }
                else
                {
                    // For Viewer/Printing Only
                    string sReportNameSql = sReportName.Replace("'", "''");
                    // Both settings come from the tblReport row whose sReportPath equals the
                    // report name; quotes were doubled above so a name such as Tech's.repx stays
                    // one SQL literal. Convert.ToBoolean accepts "True" or "False" in any case and
                    // gives false for null, Convert.ToInt32 gives 0 for null, and other text
                    // throws FormatException.
                    bool ysnXMLDataset = Convert.ToBoolean(db.getDataField2("SELECT ysnXMLDataset FROM tblReport WHERE sReportPath = '" + sReportNameSql + "'"));
                    int lngExtended = Convert.ToInt32(db.getDataField2("SELECT lngExtended FROM tblReport WHERE sReportPath = '" + sReportNameSql + "'"));

                    // Example: "Invoice.repx" with document "1042" gives "Invoice-1042". A name
                    // with no dot makes IndexOf return -1, and Substring then throws
                    // ArgumentOutOfRangeException into the outer catch.
                    sSharedFileName = sReportName.Substring(0, sReportName.IndexOf(".")) + "-" + sVar;

                    // Each code picks the module that writes this document's data file. The four
                    // invoice codes share one call and pass the code on, and lngExtended goes only
                    // to that call. An unknown code writes nothing, yet the layout is still copied
                    // below.
                    switch (sCommandCD)
                    {
                        case "I":
                        case "SI":
                        case "SB":
                        case "PB":
                            InvoiceXML.doXML(sVar, sCommandCD, false, ysnXMLDataset, lngExtended);
                            break;
                        case "SBCON":
                            InvoiceXML.doXMLConsolidated_SB(sVar, false, ysnXMLDataset);
                            break;
                        case "PBCON":
                            InvoiceXML.doXMLConsolidated_PB(sVar, false, ysnXMLDataset);
                            break;
                        case "SOI":
                        case "SOSI":
                        case "SOP":
                            SOXML.doXML(sVar, sCommandCD, false, ysnXMLDataset, true, sCompanyName);
                            break;
                        case "SEC":
                            ContractXML.doXML(sVar, false, ysnXMLDataset);
                            break;
                        case "TASK":
                            TaskTicketXML.doXML(sVar, ysnXMLDataset, false, true);
                            break;
                        case "EST":
                            EstimateXML.doXML(sVar, ysnXMLDataset);
                            break;
                        case "PO":
                            POXML.doXML(sVar, false, ysnXMLDataset, sDefaultPrinterName);
                            break;
                        case "LBL":
                            PartLabel.doXML(true);
                            break;
                        case "PK":
                            // PK uses the picking slip writer only when the sixth field is exactly
                            // "T"; any other value sends PK through the sales order writer with
                            // the PK code.
                            if (sDefaultPrinterName == "T")
                            {
                                PickingSlipXML.doXML(sVar, false, ysnXMLDataset, sDefaultPrinterName, "", 0d);
                            }
                            else
                            {
                                SOXML.doXML(sVar, sCommandCD, false, ysnXMLDataset, true, sCompanyName);
                            }
                            break;
                        case "STD":
                            // The standard report takes no document number, only the tblReport
                            // flag.
                            Standard.doProcessReport(ysnXMLDataset);
                            break;
                        case "RO":
                            ReturnOrderXML.doXML(sVar, ysnXMLDataset);
                            break;
                        case "PROF":
                            // PROF passes true rather than the tblReport flag, so
                            // ProfitabilityXML.doXML takes its writing branch whatever
                            // ysnXMLDataset holds.
                            ProfitabilityXML.doXML(sVar, true);
                            break;
                        case "CS":
                            CustomerStatementXML.doXML(sVar, sCommandCD, false, ysnXMLDataset);
                            break;
                        case "CRED":
                            CreditMemoXML.doXML(sVar, sCommandCD, false, ysnXMLDataset);
                            break;
						case "AUD":
							QBOXML.doXML(sVar, false, ysnXMLDataset);
							break;
						case "ERROR":
							// ERROR passes the user field and the sixth field rather than a
							// document number.
							ErrorLogCommon.doXML_WithFilters(sMSUser, sDefaultPrinterName);
							break;
                        case "PBReview":
                            PBReviewXML.doXML(true);
                            break;
                    }

                    // The layout is copied only after the data writer returns. On failure the
                    // error goes to the log and the console waits for enter.
                    if (copyRepxFile(sReportName) == false)
                    {
                        WriteError(string.Format("Program{0}\r\n ", "The .repx file (" + sReportName + ") cannot be located or copied to local machine."));
                        Console.WriteLine("Could not copy files to listening folder.");
                        Console.WriteLine("Press enter key to exit.");
                        Console.ReadLine();
                    }

                }
            }
            catch (Exception ex)
            {
                // Any exception from the steps above ends here; it is printed but not written to
                // the log.
                Console.WriteLine(string.Format("ERROR: {0}", ex.Message));
                Console.WriteLine("Press enter key to exit.");
                Console.ReadLine();
            }
        }

        /// <summary>
        /// Each call appends the version line and a time-stamped message to
        /// RDS_&lt;yyyy-MM-dd_HH_mm_ss&gt;.txt in sLogPath, so calls within the same second share
        /// one file. If creating the folder throws, the same path is still tried. A failure to
        /// write is rethrown as a new Exception that carries only the prefixed message.
        /// </summary>
        public static void WriteError(string errorMsg)
        {
            try
            {

                string path = "";
                try
                {
                    if (!Directory.Exists(sLogPath))
                    {
                        Directory.CreateDirectory(sLogPath);
                    }
                    // The format supplies the single separator, e.g. sLogPath "D:\Logs" gives
                    // "D:\Logs\RDS_<timestamp>.txt", because getPaths trims any trailing
                    // backslash.
                    path = string.Format("{0}\\{1}", sLogPath, "RDS_" + DateTime.Now.ToString("yyyy-MM-dd_HH_mm_ss") + ".txt");
                }
                catch
                {
                    path = string.Format("{0}\\{1}", sLogPath, "RDS_" + DateTime.Now.ToString("yyyy-MM-dd_HH_mm_ss") + ".txt");
                }

                // Write the error to a log file. 
                TextWriter objStreamWriter = new StreamWriter(path, true);

                objStreamWriter.WriteLine(string.Format("Miracle Service Report Datasource :: {0}", sVersion));
                objStreamWriter.WriteLine(string.Format("{0} - {1}\r\n", DateTime.Now.ToLongTimeString(), errorMsg));
                objStreamWriter.Close();
            }
            catch (Exception ex)
            {
                throw new Exception("ZenriLia.WriteError(): " + ex.Message.ToString());
            }
        }

        /// <summary>
        /// Appends lineText as one line to sInstallDir + fileName. Plain concatenation works
        /// because sInstallDir ends in a backslash, e.g. "C:\App\" + "trace.txt". Folder creation
        /// is tried first, and a write failure is rethrown with the method prefix.
        /// </summary>
        public static void WriteToFile(string lineText, string fileName)
        {
            try
            {

                string path = "";
                try
                {
                    if (!Directory.Exists(sInstallDir))
                    {
                        Directory.CreateDirectory(sInstallDir);
                    }

					path = string.Format("{0}{1}", sInstallDir, fileName);
                    
				}
                catch
                {
					path = string.Format("{0}{1}", sInstallDir, fileName);
                }

                TextWriter objStreamWriter = new StreamWriter(path, true);

                objStreamWriter.WriteLine(string.Format("{0}", lineText));
                objStreamWriter.Close();
            }
            catch (Exception ex)
            {
                throw new Exception("ZenriLia.WriteToFile(): " + ex.Message.ToString());
            }
        }

        public static void getInstallDir()
        {
            // Example: an executable in C:\App gives "C:\App\". The trailing backslash is what the
            // callers' concatenations rely on.
            sInstallDir = System.IO.Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath) + "\\";

        }

        /// <summary>
        /// Copies sUNCPath\sReportName to &lt;folder&gt;\&lt;shared&gt;.tmp, then renames it to
        /// &lt;shared&gt;.repx, and returns true. File.Copy and File.Move both throw when their
        /// target already exists, so a leftover .tmp or .repx of the same name logs the error and
        /// returns false, as does a missing source layout.
        /// </summary>
        public static bool copyRepxFile(string sReportName)
        {
            try
            {
                if (!Directory.Exists(sListeningFolder))
                {
                    Directory.CreateDirectory(sListeningFolder);
                }

                string sourcePath = string.Format(@"{0}\{1}", sUNCPath, sReportName);
                string targetPath = string.Format(@"{0}\{1}.repx", sListeningFolder, sSharedFileName);

				// Copy report file from network
				File.Copy(sourcePath, string.Format(@"{0}\{1}.tmp", sListeningFolder, sSharedFileName));

				// Rename the copied file so it can be loaded
				File.Move(string.Format(@"{0}\{1}.tmp", sListeningFolder, sSharedFileName), targetPath);
			}
            catch (Exception ex)
            {
                // Errors are logged here and the method reports false when the copy failed.
                Console.WriteLine(string.Format("ERROR: {0}", ex.Message));
                WriteError(string.Format("copyRepxFile{0}\r\n ", ".repx file (" + sReportName + ") " + ex.Message));
                return false;
            }

            return true;
        }

        /// <summary>
        /// Escapes the five XML special characters, e.g. a&lt;b &amp; "c" becomes a&amp;lt;b
        /// &amp;amp; &amp;quot;c&amp;quot;. A null sText throws NullReferenceException at the first
        /// ToString.
        /// </summary>
        public static string encodeText(string sText)
        {
            string encodedText = "";

            // This line has to be first because the rest of the characters contain an ampersand in them. 
            encodedText = sText.ToString().Replace("&", "&amp;");

            encodedText = encodedText.ToString().Replace("<", "&lt;");
            encodedText = encodedText.ToString().Replace(">", "&gt;");
            encodedText = encodedText.ToString().Replace("\"", "&quot;");
            encodedText = encodedText.ToString().Replace("'", "&apos;");

            return encodedText;
        }

        /// <summary>
        /// Reads three settings through db.getDataField2: the layout source folder, the log folder
        /// and the show-company flag. Example: "D:\Logs\" becomes "D:\Logs", and an empty or null
        /// value becomes "C:" so logs land in that drive's root. The flag goes through
        /// Convert.ToBoolean, so a null result counts as false and blanks the company name, while
        /// text other than True or False throws.
        /// </summary>
        public static void getPaths()
        {
            bool ysnShowCompanyName = true;

            sUNCPath = db.getDataField2("SELECT sCRMReportPath_UNC FROM tblPreferencesDefaultReports");
			sLogPath = db.getDataField2("SELECT strLogFilePath FROM tblOptions");
			if (String.IsNullOrEmpty(sLogPath))
			{
				sLogPath = "C:";
			}
			else
			{
				if (sLogPath.EndsWith("\\"))
				{
					sLogPath = sLogPath.Substring(0, sLogPath.Length - 1);
				}
			}
			ysnShowCompanyName = Convert.ToBoolean(db.getDataField2("SELECT ysnShowCompanyName FROM tblPreferencesDefaultReports"));
            if (ysnShowCompanyName == false)
            {
                sCompanyName = "";
            }
		}

		/// <summary>
		/// Writes the XML schema of each typed dataset to a fixed file under c:\Schema, one
		/// FileStream per dataset, with FileMode.Create replacing earlier files. The folder must
		/// already exist: nothing here creates it and no exception is caught, so the first failure
		/// skips the remaining schemas. Each stream is disposed before the variable is reused,
		/// which releases that file before the next one opens.
		/// </summary>
		static void getSchemas()
		{

			// Miracle Service
			FileStream schemafs = new FileStream(@"c:\Schema\DataSetServiceInvoice.xml", FileMode.Create);
			DataSetServiceInvoice dsServiceInvoice = new DataSetServiceInvoice();
			dsServiceInvoice.WriteXmlSchema(schemafs);
			dsServiceInvoice.Dispose();
			schemafs.Dispose();

			schemafs = new FileStream(@"c:\Schema\DataSetCreditMemoReport.xml", FileMode.Create);
			DataSetCreditMemoReport dsCreditMemo = new DataSetCreditMemoReport();
			dsCreditMemo.WriteXmlSchema(schemafs);
			dsCreditMemo.Dispose();
			schemafs.Dispose();

			schemafs = new FileStream(@"c:\Schema\DataSetPBReview.xml", FileMode.Create);
			DataSetPBReview dsPBReview = new DataSetPBReview();
			dsPBReview.WriteXmlSchema(schemafs);
			dsPBReview.Dispose();
			schemafs.Dispose();

			schemafs = new FileStream(@"c:\Schema\DataSetAudit.xml", FileMode.Create);
			DataSetAudit dsAudit = new DataSetAudit();
			dsAudit.WriteXmlSchema(schemafs);
			dsAudit.Dispose();
			schemafs.Dispose();

			schemafs = new FileStream(@"c:\Schema\DataSetServiceGeneral.xml", FileMode.Create);
			DataSetServiceGeneral dsGeneral = new DataSetServiceGeneral();
			dsGeneral.WriteXmlSchema(schemafs);
			dsGeneral.Dispose();
			schemafs.Dispose();
            
            schemafs = new FileStream(@"c:\Schema\DataSetMeterUsage.xml", FileMode.Create);
			DataSetMeterUsage dsMeterUsage = new DataSetMeterUsage();
			dsMeterUsage.WriteXmlSchema(schemafs);
			dsMeterUsage.Dispose();
			schemafs.Dispose();

			schemafs = new FileStream(@"c:\Schema\DataSetWeightKits.xml", FileMode.Create);
			DataSetWeightKits dsWeightKits = new DataSetWeightKits();
			dsWeightKits.WriteXmlSchema(schemafs);
			dsWeightKits.Dispose();
			schemafs.Dispose();
            
			// Miracle Service
			schemafs = new FileStream(@"c:\Schema\DataSetSalesOrderReports.xml", FileMode.Create);
			DataSetSalesOrderReports dsSalesOrderReport = new DataSetSalesOrderReports();
			dsSalesOrderReport.WriteXmlSchema(schemafs);
			dsSalesOrderReport.Dispose();
			schemafs.Dispose();

			// Miracle Service
			schemafs = new FileStream(@"c:\Schema\DataSetPurchaseOrderReports.xml", FileMode.Create);
			DataSetPurchaseOrderReports dsPurchaseOrderReport = new DataSetPurchaseOrderReports();
			dsPurchaseOrderReport.WriteXmlSchema(schemafs);
			dsPurchaseOrderReport.Dispose();
			schemafs.Dispose();

            // Miracle Service
            schemafs = new FileStream(@"c:\Schema\DataSetStandardReport.xml", FileMode.Create);
			DataSetStandardReport dsStandardReport = new DataSetStandardReport();
			dsStandardReport.WriteXmlSchema(schemafs);
			dsStandardReport.Dispose();
			schemafs.Dispose();

            schemafs = new FileStream(@"c:\Schema\DataSetCreditMemo.xml", FileMode.Create);
            DataSetCreditMemo dsCreditMemoNew = new DataSetCreditMemo();
            dsCreditMemoNew.WriteXmlSchema(schemafs);
            dsCreditMemoNew.Dispose();
            schemafs.Dispose();

            schemafs = new FileStream(@"c:\Schema\DataSetTax.xml", FileMode.Create);
            DataSetTax dsTaxNew = new DataSetTax();
            dsTaxNew.WriteXmlSchema(schemafs);
            dsTaxNew.Dispose();
            schemafs.Dispose();

            schemafs = new FileStream(@"c:\Schema\DataSetSupplier.xml", FileMode.Create);
            DataSetSupplier dsSupplierNew = new DataSetSupplier();
            dsSupplierNew.WriteXmlSchema(schemafs);
            dsSupplierNew.Dispose();
            schemafs.Dispose();
            
            schemafs = new FileStream(@"c:\Schema\DataSetErrorLog.xml", FileMode.Create);
            DataSetErrorLog dsErrorLogNew = new DataSetErrorLog();
            dsErrorLogNew.WriteXmlSchema(schemafs);
            dsErrorLogNew.Dispose();
            schemafs.Dispose();

            schemafs = new FileStream(@"c:\Schema\DataSetPayments.xml", FileMode.Create);
            DataSetPayments dsPaymentsNew = new DataSetPayments();
            dsPaymentsNew.WriteXmlSchema(schemafs);
            dsPaymentsNew.Dispose();
            schemafs.Dispose();

            schemafs = new FileStream(@"c:\Schema\DataSetCustomerStatement.xml", FileMode.Create);
            DataSetCustomerStatement dsCustomerStatementNew = new DataSetCustomerStatement();
            dsCustomerStatementNew.WriteXmlSchema(schemafs);
            dsCustomerStatementNew.Dispose();
            schemafs.Dispose();
            
            schemafs = new FileStream(@"c:\Schema\DataSetProfitabilityReports.xml", FileMode.Create);
            DataSetProfitabilityReports dsProfitabilityReportsNew = new DataSetProfitabilityReports();
            dsProfitabilityReportsNew.WriteXmlSchema(schemafs);
            dsProfitabilityReportsNew.Dispose();
            schemafs.Dispose();

            schemafs = new FileStream(@"c:\Schema\DataSetProfitability.xml", FileMode.Create);
            DataSetProfitability dsProfitabilityNew = new DataSetProfitability();
            dsProfitabilityNew.WriteXmlSchema(schemafs);
            dsProfitabilityNew.Dispose();
            schemafs.Dispose();

            schemafs = new FileStream(@"c:\Schema\DataSetConsolidateInvoice.xml", FileMode.Create);
            DataSetConsolidateInvoice dsConsolidateInvoicesNew = new DataSetConsolidateInvoice();
            dsConsolidateInvoicesNew.WriteXmlSchema(schemafs);
            dsConsolidateInvoicesNew.Dispose();
            schemafs.Dispose();
            schemafs = new FileStream(@"c:\Schema\DataSetConsolidatePeriodInvoice.xml", FileMode.Create);
            DataSetConsolidatePeriodInvoice dsConsolidatePeriodInvoicesNew = new DataSetConsolidatePeriodInvoice();
            dsConsolidatePeriodInvoicesNew.WriteXmlSchema(schemafs);
            dsConsolidatePeriodInvoicesNew.Dispose();
            schemafs.Dispose();

            // Miracle Service
            schemafs = new FileStream(@"c:\Schema\DataSetContractReports.xml", FileMode.Create);
            DataSetContractReports dsContractReport = new DataSetContractReports();
            dsContractReport.WriteXmlSchema(schemafs);
            dsContractReport.Dispose();
            schemafs.Dispose();

            schemafs = new FileStream(@"c:\Schema\DataSetCustomer.xml", FileMode.Create);
            DataSetCustomer dsCustomerNew = new DataSetCustomer();
            dsCustomerNew.WriteXmlSchema(schemafs);
            dsCustomerNew.Dispose();
            schemafs.Dispose();
            
            schemafs = new FileStream(@"c:\Schema\DataSetEquipment.xml", FileMode.Create);
            DataSetEquipment dsEquipmentNew = new DataSetEquipment();
            dsEquipmentNew.WriteXmlSchema(schemafs);
            dsEquipmentNew.Dispose();
            schemafs.Dispose();

            schemafs = new FileStream(@"c:\Schema\DataSetEstimate.xml", FileMode.Create);
            DataSetEstimate dsEstimateNew = new DataSetEstimate();
            dsEstimateNew.WriteXmlSchema(schemafs);
            dsEstimateNew.Dispose();
            schemafs.Dispose();

            schemafs = new FileStream(@"c:\Schema\DataSetInventory.xml", FileMode.Create);
            DataSetInventory dsInventoryNew = new DataSetInventory();
            dsInventoryNew.WriteXmlSchema(schemafs);
            dsInventoryNew.Dispose();
            schemafs.Dispose();

            schemafs = new FileStream(@"c:\Schema\DataSetInvoice.xml", FileMode.Create);
            DataSetInvoice dsInvoiceNew = new DataSetInvoice();
            dsInvoiceNew.WriteXmlSchema(schemafs);
            dsInvoiceNew.Dispose();
            schemafs.Dispose();

            // Miracle Service
            schemafs = new FileStream(@"c:\Schema\DataSetInvoiceReports.xml", FileMode.Create);
            DataSetInvoiceReports dsInvoiceReport = new DataSetInvoiceReports();
            dsInvoiceReport.WriteXmlSchema(schemafs);
            dsInvoiceReport.Dispose();
            schemafs.Dispose();

            schemafs = new FileStream(@"c:\Schema\DataSetLabel.xml", FileMode.Create);
            DataSetLabel dsLabelNew = new DataSetLabel();
            dsLabelNew.WriteXmlSchema(schemafs);
            dsLabelNew.Dispose();
            schemafs.Dispose();

            schemafs = new FileStream(@"c:\Schema\DataSetPartsUsed.xml", FileMode.Create);
            DataSetPartsUsed dsPartsUsedNew = new DataSetPartsUsed();
            dsPartsUsedNew.WriteXmlSchema(schemafs);
            dsPartsUsedNew.Dispose();
            schemafs.Dispose();

            schemafs = new FileStream(@"c:\Schema\DataSetPurchaseOrder.xml", FileMode.Create);
            DataSetPurchaseOrder dsPurchaseOrderNew = new DataSetPurchaseOrder();
            dsPurchaseOrderNew.WriteXmlSchema(schemafs);
            dsPurchaseOrderNew.Dispose();
            schemafs.Dispose();

            schemafs = new FileStream(@"c:\Schema\DataSetReturnOrder.xml", FileMode.Create);
            DataSetReturnOrder dsReturnOrderNew = new DataSetReturnOrder();
            dsReturnOrderNew.WriteXmlSchema(schemafs);
            dsReturnOrderNew.Dispose();
            schemafs.Dispose();

            // Miracle Service
            schemafs = new FileStream(@"c:\Schema\DataSetSalesOrder.xml", FileMode.Create);
            DataSetSalesOrder dsSalesOrderNew = new DataSetSalesOrder();
            dsSalesOrderNew.WriteXmlSchema(schemafs);
            dsSalesOrderNew.Dispose();
            schemafs.Dispose();

            schemafs = new FileStream(@"c:\Schema\DataSetSECAnalyzer.xml", FileMode.Create);
            DataSetSECAnalyzer dsSECAnalyzerNew = new DataSetSECAnalyzer();
            dsSECAnalyzerNew.WriteXmlSchema(schemafs);
            dsSECAnalyzerNew.Dispose();
            schemafs.Dispose();

            schemafs = new FileStream(@"c:\Schema\DataSetServiceContract.xml", FileMode.Create);
            DataSetServiceContract dsServiceContractNew = new DataSetServiceContract();
            dsServiceContractNew.WriteXmlSchema(schemafs);
            dsServiceContractNew.Dispose();
            schemafs.Dispose();

            schemafs = new FileStream(@"c:\Schema\DataSetServiceTechDetails.xml", FileMode.Create);
            DataSetServiceTechDetails dsServiceTechDetailsNew = new DataSetServiceTechDetails();
            dsServiceTechDetailsNew.WriteXmlSchema(schemafs);
            dsServiceTechDetailsNew.Dispose();
            schemafs.Dispose();

            schemafs = new FileStream(@"c:\Schema\DataSetTaskTicket.xml", FileMode.Create);
            DataSetTaskTicket dsTaskTicketNew = new DataSetTaskTicket();
            dsTaskTicketNew.WriteXmlSchema(schemafs);
            dsTaskTicketNew.Dispose();
            schemafs.Dispose();
        }

        /// <summary>
        /// Returns whether the given folder exists. Any exception while checking also gives false,
        /// the same answer as a missing folder, and Directory.Exists itself returns false for a
        /// null or malformed path.
        /// </summary>
        public static bool isRunningAWS(string sClientAWSPath)
        {
            try
            {
                if (Directory.Exists(sClientAWSPath)) return true;

                return false;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
