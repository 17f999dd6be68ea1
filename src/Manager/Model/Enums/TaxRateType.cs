/*
 * Tax rate structure; SingleRate is value 0 and the default.
 */
namespace Manager.Model.Enums
{
    public enum TaxRateType
    {
        SingleRate,
        MultiRate
    }
}
