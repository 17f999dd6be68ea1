/*
 * Wraps appended text in an HTML comment, writing the opening marker at construction and the
 * closing marker on Dispose.
 */
using System.Text;

namespace ManagerExtensions.Html
{
    public sealed class Comment : System.IDisposable
    {
        StringBuilder sb;

        public Comment(StringBuilder sb = null)
        {
            this.sb = sb;

            var txt = "<!--";

            sb.Append(txt);
        }

        public void Dispose()
        {
            var txt = "-->";
            sb.Append(txt);
        }
    }

}
