namespace Manager.Model.Enums
{
    /// <summary>
    /// Stored by number, so members keep their order and new ones are added last.
    /// </summary>
    public enum ControlAccountType
    {
        BankAccounts,
        CashAccounts,
        Customers,
        Suppliers,
        Employees,
        SpecialAccounts,
        FixedAssets,
        IntangibleAssets,
        InventoryItems
    }
}
