/*
 * Period unit; Month is value 0 and the default.
 */
namespace Manager.Model.Enums
{
    public enum Period
    {
        Month,
        Week
    }
}
