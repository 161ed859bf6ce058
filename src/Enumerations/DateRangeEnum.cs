/*
 * Integer codes naming which stored date field a date range applies to. The values are set
 * explicitly and are not in declaration order, but together they cover 1 through 20, each used
 * once.
 */
namespace ZenriLia.Enumerations
{
    public enum DateRangeEnum
    {
        Request_StartDate = 1,
        Request_EndDate = 2,
        Task_CreatedDate = 3,
        Task_ScheduledDate = 4,
        Task_StartDate = 5,
        Task_EndDate = 6,
        Task_Labour_StartDate = 12,
        Task_Travel_StartDate = 15,
        Tech_Travel_StartDate = 7,
        Invoice_Date = 8,
        Invoice_PaymentDate = 13,
        SEC_StartDate = 9,
        SEC_EndDate = 10,
        SEC_Meter_BillingStart = 14,
        SE_Meter_ReadingDate = 11,
        PO_DateReceived = 16,
        SO_Date = 17,
        WeightKits_Calibration = 18,
        WeightKits_CalibrationDue = 19,
        CreditMemo_Date = 20
    }
}
