/*
 * Input styles for a custom field; SingleLineText, value 0, is the default.
 */
namespace Manager.Model.Enums
{
    public enum CustomFieldStyle
    {
        SingleLineText,
        ParagraphText,
        DropdownList,
        Image,
        Date
    }
}
