/*
 * Levels of access; NoAccess is value 0, so it is the default.
 */
namespace Manager.Model
{
    public enum AccessType
    {
        NoAccess,
        CustomAccess,
        FullAccess
    }
}
