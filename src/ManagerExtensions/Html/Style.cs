/*
 * Wraps appended CSS text in a style element with no attributes, closing it when the instance is
 * disposed.
 */
using System.Text;

namespace ManagerExtensions.Html
{
    public sealed class Style : System.IDisposable
    {
        StringBuilder sb;

        public Style(StringBuilder sb = null)
        {
            this.sb = sb;

            var txt = "<style>";

            sb.Append(txt);
        }

        public void Dispose()
        {
            var txt = "</style>";
            sb.Append(txt);
        }
    }

}
