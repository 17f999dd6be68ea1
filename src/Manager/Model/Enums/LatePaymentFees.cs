/*
 * Late fee setting; DoNotCharge is value 0, so an unset field means no charge.
 */
namespace Manager.Model.Enums
{
    public enum LatePaymentFees
    {
        DoNotCharge,
        ChargeMonthly
    }
}
