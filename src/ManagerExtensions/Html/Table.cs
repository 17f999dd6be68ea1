/*
 * Writes a table element with optional id, class, style and data-bind attributes; the opening tag
 * is appended at construction and the closing tag on Dispose.
 */
using System.Text;

namespace ManagerExtensions.Html
{
    public sealed class Table : System.IDisposable
    {
        StringBuilder sb;

		/// <summary>
		/// The constructor is internal, so only code in this assembly can open a table this way.
		/// </summary>
		internal Table(StringBuilder sb=null, string id=null, string @class=null, string style=null, string dataBind=null)
        {
            this.sb = sb;

            var txt = "<table";           

            if(id!=null)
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
            

            sb.Append(txt);
        }

        public void Dispose()
        {
            var txt = "</table>";
            sb.Append(txt);
        }
    }

}
