/*
 * Withholding tax given as Rate (value 0, the default) or Amount.
 */
namespace Manager.Model.Enums
{
    public enum WithholdingTaxType
    {
        Rate,
        Amount
    }
}
