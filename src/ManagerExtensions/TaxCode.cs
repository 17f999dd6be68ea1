using System;

namespace ManagerExtensions
{
	/// <summary>
	/// A country's fixed tax code. A single-rate code carries one component of its whole rate,
	/// named after the code; a split code carries its own components.
	/// </summary>
	public sealed class TaxCode
	{
		public Guid Key { get; private set; }
		public Country Country { get; private set; }
		public string Name { get; private set; }
		public TaxComponent[] TaxComponenets { get; private set; }

		public TaxCode(Guid key, Country country, string name, decimal rate, string description, string invoiceTitle, string notes = null)
			: this(key, country, name, invoiceTitle, new TaxComponent(name, rate))
		{
		}

		public TaxCode(Guid key, Country country, string name, string invoiceTitle, params TaxComponent[] components)
		{
			Key = key;
			Country = country;
			Name = name;
			TaxComponenets = components;
		}
	}
}
