/*
 * Visibility flag; Visible is value 0 and the default.
 */
namespace Manager.Model
{
    public enum Visibility
    {
        Visible,
        Hidden
    }
}
