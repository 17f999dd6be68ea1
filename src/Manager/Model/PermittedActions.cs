/*
 * Allowed action sets; ViewCreateUpdateDelete is value 0 and so the default.
 */
namespace Manager.Model
{
    public enum PermittedActions
    {
        ViewCreateUpdateDelete,
        ViewCreateUpdate,
        ViewCreate,
        View
    }
}
