/*
 * Wraps appended JavaScript in a script element whose opening tag always carries the
 * text/javascript type; Dispose writes the closing tag.
 */
using System.Text;

namespace ManagerExtensions.Html
{
    public sealed class Script : System.IDisposable
    {
        StringBuilder sb;

        public Script(StringBuilder sb = null)
        {
            this.sb = sb;

            var txt = "<script type=\"text/javascript\">";
            
            sb.Append(txt);
        }

        public void Dispose()
        {
            var txt = "</script>";
            sb.Append(txt);
        }
    }

}
