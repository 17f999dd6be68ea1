/*
 * Whether a date is today or custom; Today is value 0 and the default.
 */
namespace Manager.Model.Enums
{
    public enum DateType
    {
        Today,
        Custom
    }
}
