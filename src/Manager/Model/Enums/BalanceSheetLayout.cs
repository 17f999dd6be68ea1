/*
 * Two balance sheet equation layouts; the first is value 0 and the default.
 */
namespace Manager.Model.Enums
{
    public enum BalanceSheetLayout
    {
        AssetsLiabilitiesEqualsEquity,
        AssetsEqualsLiabilitiesEquity
    }
}
