/*
 * Writes a paragraph element around content appended to the same builder, with id, class, style,
 * title and data-bind attributes added only for non-null arguments.
 */
using System.Text;

namespace ManagerExtensions.Html
{
    public sealed class P : System.IDisposable
    {
        StringBuilder sb;

		public P(StringBuilder sb = null, string id = null, string @class = null, string style = null, string dataBind = null, string title = null)
        {
            this.sb = sb;

            var txt = "<p";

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

            
			// title is written before data-bind, the reverse of the parameter order.
			if (title != null)
			{
				txt += " title=\"" + title + "\"";
			}

            if (dataBind != null)
			{
				txt += " data-bind=\"" + dataBind + "\"";
			}

            txt += ">";
            
            sb.Append(txt);
        }

        /// <summary>
        /// Dispose must run after the paragraph's content is appended, or the closing tag lands
        /// before it.
        /// </summary>
        public void Dispose()
        {
            var txt = "</p>";
            sb.Append(txt);
        }
    }

}
