/*
 * Enctype members drop the punctuation of form encoding names, so ToString() does not give those
 * names.
 */
namespace ManagerExtensions
{
	public enum Enctype
	{
		applicationxwwwformurlencoded,
		multipartformdata,
		textplain
	}

	public enum TableRules
	{
		None,
		Groups,
		Rows, 
		Cols,
		All
	}
}
