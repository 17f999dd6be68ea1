/*
 * Depreciation methods; Manual, value 0, is what an unset field holds.
 */
namespace Manager.Model.Enums
{
    public enum DepreciationMethod
    {
        Manual,
        StraightLine,
        DecliningBalance
    }
}
