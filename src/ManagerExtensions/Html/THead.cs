/*
 * Wraps table header rows in a thead element: opening tag at construction, closing tag on Dispose.
 */
using System.Text;

namespace ManagerExtensions.Html
{
    public sealed class THead : System.IDisposable
    {
        StringBuilder sb;

        public THead(StringBuilder sb=null)
        {
            this.sb = sb;

            var txt = "<thead>";

            sb.Append(txt);
        }

        public void Dispose()
        {
            var txt = "</thead>";
            sb.Append(txt);
        }
    }

}
