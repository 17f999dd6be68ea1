/*
 * Kind of cash account; CashAtBank is value 0 and the default.
 */
namespace Manager.Model.Enums
{
    public enum CashAccountType
    {
        CashAtBank,
        CashOnHand
    }
}
