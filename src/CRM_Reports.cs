/*
 * Forwards report requests to the XML builders and returns their typed datasets unchanged. Sales
 * order requests go to SOXML.doDataSet and task ticket requests go to TaskTicketXML.doDataSet.
 */
using System.Data.OleDb;
using System.Windows.Forms;
using Newtonsoft.Json;

namespace ZenriLia
{
    public class CRM_Reports
    {
        public DataSetSalesOrder doDataSet(string sSONumber, string sInvoiceType, string ConnectionString)
        {
            SOXML xml = new SOXML();
            // Without a company name argument, this overload passes an empty string as the company
            // name.
            return xml.doDataSet(sSONumber, sInvoiceType, ConnectionString, "");
        }
        public DataSetSalesOrder doDataSet(string sSONumber, string sInvoiceType, string ConnectionString, string CompanyName)
        {
            SOXML xml = new SOXML();
            return xml.doDataSet(sSONumber, sInvoiceType, ConnectionString, CompanyName);
        }
        public DataSetTaskTicket doTaskDataSet(string sTaskID, string ConnectionString, string CompanyName)
        {
            TaskTicketXML xml = new TaskTicketXML();
            return xml.doDataSet(sTaskID, ConnectionString, CompanyName);
        }
       
    }
}
