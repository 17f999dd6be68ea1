/*
 * Wraps table footer rows in a tfoot element: opening tag at construction, closing tag on Dispose.
 */
using System.Text;

namespace ManagerExtensions.Html
{
    public sealed class TFoot : System.IDisposable
    {
        StringBuilder sb;

        public TFoot(StringBuilder sb=null)
        {
            this.sb = sb;

            var txt = "<tfoot>";

            sb.Append(txt);
        }

        public void Dispose()
        {
            var txt = "</tfoot>";
            sb.Append(txt);
        }
    }

}
