using System;

namespace Manager.Model.Enums
{
    /// <summary>
    /// The keys of the built-in groups of the chart of accounts. They are stored in records, so
    /// each keeps its value.
    /// </summary>
    public static class ChartOfAccountGroups
    {
        public static readonly Guid Assets = new Guid("9f135672-0c0f-408b-b99c-75123d9c363e");
        public static readonly Guid Liabilities = new Guid("3c63f381-8aa2-4778-b026-db1c8aec0713");
        public static readonly Guid Equity = new Guid("4074fdcf-4419-4816-95ed-83a2c13b08ee");
        public static readonly Guid Income = new Guid("437b1f81-81dc-4973-8d7e-67c0a9f11ddb");
        public static readonly Guid Expenses = new Guid("0256e5f3-346b-4d72-ba4f-5b8deb4ecbfa");
    }
}
