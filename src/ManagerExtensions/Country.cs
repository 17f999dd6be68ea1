namespace ManagerExtensions
{
	/// <summary>
	/// The countries whose tax codes this library holds.
	/// </summary>
	public enum Country
	{
		Greece,
		India,
		SriLanka
	}
}
