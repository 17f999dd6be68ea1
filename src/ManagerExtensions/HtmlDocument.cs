using System.Text;

namespace ManagerExtensions
{
	/// <summary>
	/// Collects, in order, the HTML of the tags its methods open and the text written between
	/// them; each tag is closed when its using block ends. ToString gives the whole document.
	/// </summary>
	public abstract class HtmlDocument
	{
		readonly StringBuilder sb = new StringBuilder();

		protected Html.Table Table(string id = null, string @class = null, string style = null, string dataBind = null)
		{
			return new Html.Table(sb, id, @class, style, dataBind);
		}

		protected Html.Tr Tr(string id = null, string @class = null, string dataBind = null, string style = null, string[] data = null)
		{
			return new Html.Tr(sb, id, @class, dataBind, style, data);
		}

		protected Html.Th Th(string id = null, string @class = null, string style = null, string dataBind = null, int? rowSpan = null, int? colSpan = null)
		{
			return new Html.Th(sb, id, @class, style, dataBind, rowSpan, colSpan);
		}

		protected Html.Td Td(string id = null, string @class = null, string style = null, string dataBind = null, int? rowSpan = null, int? colSpan = null)
		{
			return new Html.Td(sb, id, @class, style, dataBind, rowSpan, colSpan);
		}

		/// <summary>
		/// The text is written as it is, so it may hold markup of its own.
		/// </summary>
		protected void Write(string text)
		{
			sb.Append(text);
		}

		public override string ToString()
		{
			return sb.ToString();
		}
	}
}
