/*
 * Discount kind: Percentage (value 0, the default) or ExactAmount.
 */
namespace Manager.Model.Enums
{
    public enum DiscountType
    {
        Percentage,
        ExactAmount
    }
}
