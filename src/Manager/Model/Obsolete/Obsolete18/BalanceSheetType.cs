/*
 * Legacy balance sheet types; Unclassified is value 0 and the default.
 */
namespace Manager.Model.Obsolete.Obsolete18
{
    public enum BalanceSheetType
    {
        Unclassified,
        Classified
    }
}
