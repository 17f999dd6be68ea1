/*
 * Writes a fieldset element whose constructor appends the opening tag with optional id, class,
 * style and data-bind attributes, and whose Dispose appends the closing tag.
 */
using System.Text;

namespace ManagerExtensions.Html
{

    public sealed class Fieldset : System.IDisposable
    {
        StringBuilder sb;

        public Fieldset(StringBuilder sb = null, string id = null, string @class = null, string style = null, string dataBind = null, string legend = null)
        {
            this.sb = sb;

            var txt = "<fieldset";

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

			if (dataBind != null)
			{
				txt += " data-bind=\"" + dataBind + "\"";
			}

			txt += ">";
			// The legend is appended after the closing bracket, so it becomes the first child of
			// the fieldset and needs no closing step in Dispose.
			if(legend!=null)
			{
				txt += "<legend>" + legend + "</legend>";
			}
            
            sb.Append(txt);
        }

        public void Dispose()
        {
            var txt = "</fieldset>";
            sb.Append(txt);
        }
    }

}
