/*
 * Where inventory sits; InventoryOnHand is value 0 and the default.
 */
namespace Manager.Model.Enums
{
    public enum InventoryLocationType
    {
        InventoryOnHand,
        Customer,
        Supplier
    }
}
