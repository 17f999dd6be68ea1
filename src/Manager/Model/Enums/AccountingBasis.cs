/*
 * Accounting basis choice; Accrual is value 0, so an unset field means accrual.
 */
namespace Manager.Model.Enums
{
    public enum AccountingBasis
    {
        Accrual,
        Cash
    }
}
