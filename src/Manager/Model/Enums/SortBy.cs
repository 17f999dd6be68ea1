/*
 * Sort keys; Total is value 0 and the default.
 */
namespace Manager.Model.Enums
{
    public enum SortBy
    {
        Total,
        Name
    }
}
