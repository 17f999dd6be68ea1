/*
 * Rounding switch; Off is value 0, so an unset field means off.
 */
namespace Manager.Model.Enums
{
    public enum Rounding
    {
        Off,
        On
    }
}
