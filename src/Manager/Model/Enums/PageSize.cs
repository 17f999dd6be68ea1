/*
 * Paper size; A4 is value 0 and the default.
 */
namespace Manager.Model.Enums
{
    public enum PageSize
    {
        A4,
        Letter
    }
}
