/*
 * Writes a pre element with optional id, class and style attributes; text appended between
 * construction and Dispose keeps its whitespace when rendered as preformatted HTML.
 */
using System.Text;

namespace ManagerExtensions.Html
{
    public sealed class Pre : System.IDisposable
    {
        StringBuilder sb;

		public Pre(StringBuilder sb = null, string id = null, string @class = null, string style = null)
        {
            this.sb = sb;

            var txt = "<pre";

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
            
			txt += ">";
			sb.Append(txt);
        }

        /// <summary>
        /// Appends only the closing tag; calling it twice writes the tag twice.
        /// </summary>
        public void Dispose()
        {
            var txt = "</pre>";
            sb.Append(txt);
        }
    }
}
