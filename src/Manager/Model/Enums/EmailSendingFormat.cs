/*
 * Email body format; PlainText is value 0 and the default.
 */
namespace Manager.Model.Enums
{
    public enum EmailSendingFormat
    {
        PlainText,
        HTML
    }
}
