/*
 * Writes an h5 heading into a shared builder: the constructor appends the opening tag with any
 * non-null id, class, style and data-bind attributes, and Dispose closes it.
 */
using System.Text;

namespace ManagerExtensions.Html
{
    public sealed class H5 : System.IDisposable
    {
        StringBuilder sb;

		public H5(StringBuilder sb = null, string id = null, string @class = null, string dataBind = null, string style = null)
        {
            this.sb = sb;

            var txt = "<h5";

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
            // data-bind is written after style even though the parameter list puts dataBind first.
            if (dataBind != null)
			{
				txt += " data-bind=\"" + dataBind + "\"";
			}

			txt += ">";

			sb.Append(txt);
        }

        public void Dispose()
        {
            var txt = "</h5>";
            sb.Append(txt);
        }
    }

}
