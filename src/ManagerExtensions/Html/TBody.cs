/*
 * Writes a tbody element, adding a data-bind attribute only when one is given, and closes it on
 * Dispose.
 */
using System.Text;

namespace ManagerExtensions.Html
{
    public sealed class TBody : System.IDisposable
    {
        StringBuilder sb;

		public TBody(StringBuilder sb=null, string dataBind = null)
        {
            this.sb = sb;

            var txt = "<tbody";

			if (dataBind != null)
			{
				txt += " data-bind=\"" + dataBind + "\"";
			}

			txt += ">";

            sb.Append(txt);
        }

        public void Dispose()
        {
            var txt = "</tbody>";
            sb.Append(txt);
        }
    }
}
