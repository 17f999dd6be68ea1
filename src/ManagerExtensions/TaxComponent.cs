namespace ManagerExtensions
{
	/// <summary>
	/// One tax of a code, such as the CGST half of a CGST + SGST code.
	/// </summary>
	public sealed class TaxComponent
	{
		public string Code { get; private set; }
		public decimal Rate { get; private set; }

		public TaxComponent(string code, decimal rate)
		{
			Code = code;
			Rate = rate;
		}
	}
}
