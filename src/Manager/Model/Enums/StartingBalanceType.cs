/*
 * Side of a starting balance; Debit is value 0 and the default.
 */
namespace Manager.Model.Enums
{
    public enum StartingBalanceType
    {
        Debit,
        Credit
    }
}
