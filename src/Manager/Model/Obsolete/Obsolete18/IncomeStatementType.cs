/*
 * Legacy income statement types; SingleStep is value 0 and the default.
 */
namespace Manager.Model.Obsolete.Obsolete18
{
    public enum IncomeStatementType
    {
        SingleStep,
        MultiStep
    }
}
