/*
 * Writes a header cell, appending the opening th tag with optional id, class, style, rowspan,
 * colspan and data-bind attributes, and closing it on Dispose.
 */
using System.Text;

namespace ManagerExtensions.Html
{
    public sealed class Th : System.IDisposable
    {
        StringBuilder sb;

		public Th(StringBuilder sb = null, string id = null, string @class = null, string style = null, string dataBind = null, int? rowspan = null, int? colspan = null)
        {
            this.sb = sb;

            var txt = "<th";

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
            
            // Only null suppresses a span; a value is written through ToString, so colspan 3 gives
            // colspan="3" and 0 still gives colspan="0".
            if (rowspan!=null)
            {
                txt += " rowspan=\"" + rowspan.ToString() + "\"";
            }

            if (colspan != null)
            {
                txt += " colspan=\"" + colspan.ToString() + "\"";
            }

			if (dataBind != null)
			{
				txt += " data-bind=\"" + dataBind + "\"";
			}

			txt += ">";

			sb.Append(txt);
        }

        public void Dispose()
        {
            var txt = "</th>";
            sb.Append(txt);
        }
    }
}
