/*
 * Wraps content in a code element: the constructor appends the opening tag with any non-null id,
 * class and style attributes, and Dispose appends the closing tag to the same builder.
 */
using System.Text;

namespace ManagerExtensions.Html
{
    public sealed class Code : System.IDisposable
    {
        StringBuilder sb;

		public Code(StringBuilder sb = null, string id = null, string @class = null, string style = null)
        {
            this.sb = sb;

            var txt = "<code";

            if (id != null)
            {
                txt += " id=\"" + id + "\"";
            }

            if (@class != null)
            {
                txt += " class=\"" + @class + "\"";
            }

            if (style != null)
            {
                txt += " style=\"" + style + "\"";
            }

			// Attributes always appear in the fixed order id, class, style.
			txt += ">";
			sb.Append(txt);
        }

        public void Dispose()
        {
            var txt = "</code>";
            sb.Append(txt);
        }
    }
}
