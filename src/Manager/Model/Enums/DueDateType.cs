/*
 * Due date kinds By and Net; By is value 0 and the default.
 */
namespace Manager.Model.Enums
{
    public enum DueDateType
    {
        By,
        Net
    }
}
