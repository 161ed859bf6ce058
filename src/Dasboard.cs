/*
 * Forwards each dashboard request to Standard.doProcessReportForDashboard with a fixed category
 * name.
 */
namespace ZenriLia
{
    public class Dasboard
    {
        public static void getServiceTechDetails()
        {
            Standard.doProcessReportForDashboard("Service");
        }

        public static void getInventoryDetails()
        {
            Standard.doProcessReportForDashboard("Inventory");
        }

        
    }
}
