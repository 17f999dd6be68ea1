/*
 * Tax rate choice; ZeroRate is value 0 and the default.
 */
namespace Manager.Model.Enums
{
    public enum TaxRate
    {
        ZeroRate,
        TotalRate,
        CustomRate
    }
}
