/*
 * Credit note kind; Custom is value 0 and the default, EarlyPaymentDiscount is 1.
 */
namespace Manager.Model.Enums
{
    public enum CreditNoteType
    {
        Custom,
        EarlyPaymentDiscount
    }
}
