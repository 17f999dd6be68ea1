/*
 * Bank clearing state of an entry; Pending is value 0 and the default.
 */
namespace Manager.Model.Enums
{
    public enum BankClearStatus
    {
        Pending,
        Cleared
    }
}
