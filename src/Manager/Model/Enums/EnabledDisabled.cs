/*
 * Two-state switch where Enabled is value 0, so the default is Enabled, not Disabled.
 */
namespace Manager.Model.Enums
{
    public enum EnabledDisabled
    {
        Enabled,
        Disabled
    }
}
