/*
 * Writes a span element with optional id, class, style, title, data-bind and tuple-based data-
 * attributes, opening it at construction and closing it on Dispose.
 */
using System.Text;

namespace ManagerExtensions.Html
{
    public sealed class Span : System.IDisposable
    {
        StringBuilder sb;

		public Span(StringBuilder sb = null, string id = null, string @class = null, string style = null, string dataBind =null, string title = null, System.Tuple<string,string>[] data=null)
        {
            this.sb = sb;

            var txt = "<span";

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
            
			if (title != null)
			{
				txt += " title=\"" + title + "\"";
			}
            
			if (dataBind != null)
			{
				txt += " data-bind=\"" + dataBind + "\"";
			}

			if (data!=null)
			{
				// Each pair is written as data-Item1="Item2"; for example ("row", "3") gives
				// data-row="3". Pairs are written in array order and duplicate keys are not
				// merged.
				foreach (var kvp in data)
				{
					txt += " data-" + kvp.Item1 + "=\"" + kvp.Item2 + "\"";
				}
			}
			txt += ">";
     
            sb.Append(txt);
        }

        public void Dispose()
        {
            var txt = "</span>";
            sb.Append(txt);
        }
    }

}
