/*
 * Starts a document by appending the doctype and an html tag carrying two fixed bare attributes;
 * Dispose appends the closing html tag.
 */
using System.Text;

namespace ManagerExtensions.Html
{

    public sealed class Html : System.IDisposable
    {
        StringBuilder sb;

        public Html(StringBuilder sb = null)
        {
            this.sb = sb;
            sb.Append("<!DOCTYPE html>");
            
            var txt = "<html";
            txt += " moznomarginboxes mozdisallowselectionprint";
            txt += ">";

            sb.Append(txt);
        }

        public void Dispose()
        {
            sb.Append("</html>");
        }
    }

}
