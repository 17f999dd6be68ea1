/*
 * Writes a head element with no attributes: the opening tag when constructed, the closing tag when
 * disposed.
 */
using System.Text;

namespace ManagerExtensions.Html
{

    public sealed class Head : System.IDisposable
    {
        StringBuilder sb;

        public Head(StringBuilder sb = null)
        {
            this.sb = sb;

            var txt = "<head>";
            
            sb.Append(txt);
        }

        public void Dispose()
        {
            var txt = "</head>";
            sb.Append(txt);
        }
    }

}
