/*
 * Writes an optgroup element, appending the opening tag with optional id, class, style, label,
 * data-bind and data- attributes at construction and the closing tag on Dispose.
 */
using System.Text;

namespace ManagerExtensions.Html
{
    public sealed class OptGroup : System.IDisposable
    {
        StringBuilder sb;

		public OptGroup(StringBuilder sb = null, string id = null, string @class = null, string style = null, string label=null, string dataBind = null, System.Tuple<string,string>[] data=null)
        {
            this.sb = sb;

            var txt = "<optgroup";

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

            if(label!=null)
            {
                txt += " label=\"" + label + "\"";
            }

            if (dataBind != null)
			{
				txt += " data-bind=\"" + dataBind + "\"";
			}
            
			if(data!=null)
			{
				// Each tuple becomes one attribute, with Item1 as the suffix and Item2 as the
				// value: ("group", "7") yields data-group="7". Unlike Div, entries are not
				// filtered.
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
            var txt = "</optgroup>";
            sb.Append(txt);
        }
    }

}
