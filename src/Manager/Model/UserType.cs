/*
 * User kinds; Administrator is value 0 and so the default.
 */
namespace Manager.Model
{
    public enum UserType
    {
        Administrator,
        Restricted
    }
}
