/*
 * Disbursement billing state, with the same members in the same order as BillableTimeStatus.
 */
namespace Manager.Model.Enums
{
    public enum DisbursementStatus
    {
        Uninvoiced,
        Invoiced,
        WrittenOff
    }
}
