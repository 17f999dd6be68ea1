/*
 * Billing state of time entries; Uninvoiced, value 0, is the default.
 */
namespace Manager.Model.Enums
{
    public enum BillableTimeStatus
    {
        Uninvoiced,
        Invoiced,
        WrittenOff
    }
}
