/*
 * Custom field sizes numbered Small 0 to Large 2, so numeric order follows declaration order.
 */
namespace Manager.Model.Enums
{
    public enum CustomFieldSize
    {
        Small,
        Medium,
        Large
    }
}
