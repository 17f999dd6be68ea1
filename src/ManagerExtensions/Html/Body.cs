/*
 * Writes a body element into a shared StringBuilder: the constructor appends the opening tag,
 * optionally with a style attribute, and Dispose appends the closing tag.
 */
using System.Text;

namespace ManagerExtensions.Html
{

    public sealed class Body : System.IDisposable
    {
        StringBuilder sb;

        public Body(StringBuilder sb = null, string style=null)
        {
            this.sb = sb;

            var txt = "<body";

            if (style != null)
            {
                txt += " style=\"" + style + "\"";
            }

            txt += ">";

            sb.Append(txt);
        }

        public void Dispose()
        {
            var txt = "</body>";
            sb.Append(txt);
        }
    }

}
