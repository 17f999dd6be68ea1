using System;
using System.Linq;
using ManagerExtensions;

namespace Example
{
	/// <summary>
	/// The library's short example: run it with a data folder, as the README shows.
	/// </summary>
	static class Program
	{
		static void Main(string[] args)
		{
			// The host's part: one row per tax code that the report uses, then the report's HTML.
			var report = new ManagerExtensions.SriLanka.VatReturn();
			var rows = report.TaxCodesInUse
				.Select(x => new TaxTransaction { TaxCode = x, TaxExclusiveSales = 1000m, TaxOnSales = 1000m * x.TaxComponenets.Sum(c => c.Rate) / 100 })
				.ToArray();
			report.GenerateFromTaxSummary("Example Ltd", new DateTime(2026, 1, 1), new DateTime(2026, 3, 31), false, rows);
			Console.WriteLine(report);
		}
	}
}
