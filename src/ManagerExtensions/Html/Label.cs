/*
 * Writes a label element around content appended between construction and Dispose, adding id,
 * class, style, for, data-bind and title attributes for each non-null argument.
 */
using System.Text;

namespace ManagerExtensions.Html
{
    public sealed class Label : System.IDisposable
    {
        StringBuilder sb;

        public Label(StringBuilder sb = null, string id = null, string @class = null, string style = null, string dataBind = null, string @for = null, string title=null)
        {
            this.sb = sb;

            var txt = "<label";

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

            // The for attribute comes from the @for parameter, since for is a C# keyword; it is
            // written after style and before data-bind.
            if (@for != null)
            {
                txt += " for=\"" + @for + "\"";
            }
            
            if(dataBind!=null)
            {
                txt += " data-bind=\"" + dataBind + "\"";
            }

			if (title != null)
			{
				txt += " title=\"" + title + "\"";
			}

			txt += ">";

            sb.Append(txt);
        }

        public void Dispose()
        {
            var txt = "</label>";
            sb.Append(txt);
        }
    }

}
