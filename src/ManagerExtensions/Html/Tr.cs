/*
 * Writes a table row around cells appended between construction and Dispose, adding id, class,
 * style, data-bind and custom data- attributes when given.
 */
using System.Text;

namespace ManagerExtensions.Html
{
    public sealed class Tr : System.IDisposable
    {
        StringBuilder sb;

		public Tr(StringBuilder sb = null, string id = null, string @class = null, string dataBind = null, string style = null, string[] data =null)
        {
            this.sb = sb;

            var txt = "<tr";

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

			if (data!=null)
			{
				// Each entry is read as key=value; for example "id=5" yields data-id="5", "flag"
				// yields data-flag="", and "a=b=c" yields data-a="b". Null, empty and
				// whitespace-only entries are skipped.
				foreach (var d in data)
				{
					if(!string.IsNullOrWhiteSpace(d))
					{
						var split = d.Split('=');
						var key = split[0];
						var value = (split.Length > 1) ? split[1] : "";
						txt += " data-" + key + "=\"" + value + "\"";
					}
				}
			}


			txt += ">";

			sb.Append(txt);
        }

        public void Dispose()
        {
            var txt = "</tr>";
            sb.Append(txt);
        }
    }

}
