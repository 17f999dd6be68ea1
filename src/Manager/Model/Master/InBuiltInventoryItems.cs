/*
 * Fixed identifiers for one built-in inventory item and one capital account, kept as static
 * fields.
 */
using System;

namespace Manager.Model.Master
{
    public static class InBuiltInventoryItems
	{
		public static Guid FreightIn = new Guid("3458c24f-2a5f-4dcf-9de7-7340b1463d9c");
	}

    public static class CapitalAccounts
    {
        public static Guid ExpenseClaims = new Guid("c53ae884-34e0-4f09-99c2-383ce67add4d");
    }
}
