namespace Manager.Model
{
    /// <summary>
    /// A base of stored records; it adds nothing to Object.
    /// </summary>
    public abstract class ModelBase : Object
    {
    }
}
