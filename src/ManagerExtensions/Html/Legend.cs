/*
 * Wraps content in a plain legend element; the constructor is internal, so only code in this
 * assembly can create one.
 */
using System.Text;

namespace ManagerExtensions.Html
{
    public sealed class Legend : System.IDisposable
    {
        StringBuilder sb;

        internal Legend(StringBuilder sb=null)
        {
            this.sb = sb;

            var txt = "<legend>";

            sb.Append(txt);
        }

        public void Dispose()
        {
            var txt = "</legend>";
            sb.Append(txt);
        }
    }

}
