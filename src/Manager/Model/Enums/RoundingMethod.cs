/*
 * Rounding methods; None is value 0 and the default.
 */
namespace Manager.Model.Enums
{
    public enum RoundingMethod
    {
        None,
        RoundToNearest,
        RoundDown
    }
}
