/*
 * Integer status codes for filtering records, grouped by name prefix (Task_, Inventory_, Invoice_,
 * SEC_, Customer_, SE_, Request_, PO_, SO_, WeightKits_, CreditMemo_). The values are set
 * explicitly and follow no order within a group. Across the whole enum each number from 1 through
 * 35 is used exactly once, so a stored code maps back to a single member.
 */
namespace ZenriLia.Enumerations
{
    public enum StatusTypeEnum
    {
        Task_Open = 1,
        Task_Closed = 2,
        Task_Billed = 3,
        Task_All = 7,
        Task_Closed_WebClosed = 30,
        Task_UnBilled = 31,
        Inventory_NonSerialized = 4,
        Inventory_Serialized = 5,
        Inventory_Serialized_InStock = 6,
        Inventory_OnlyInStock = 28,
        Invoice_Printed = 8,
        Invoice_Printed_SECID = 9,
        Invoice_Printed_PB_OC = 10,
        Invoice_Printed_PB = 16,
        Invoice_All = 20,
        Invoice_Printed_I_SB = 22,
        Invoice_Printed_I = 29,
        SEC_Active_NotCancelled = 11,
        SEC_Active_NotCancelled_HrsIncl = 12,
        SEC_Active_NotCancelled_SEActive = 14,
        SEC_All = 17,
        SEC_NotCancelled_DateRange = 19,
        SEC_Active_NotCancelled_NotExpired = 26,
        SEC_Active_NotCancelled_Metered = 27,
        Customer_Active = 13,
        Customer_NotActive = 18,
        SE_Active = 15,
        SE_Active_Then_SEC_Active = 32,
        Request_Closed = 21,
        PO_Received = 23,
        SO_NotConverted = 24,
        WeightKits_Active = 25,
        CreditMemo_Printed = 33,
        CreditMemo_All = 34,
        CreditMemo_Approved = 35
    }
}
