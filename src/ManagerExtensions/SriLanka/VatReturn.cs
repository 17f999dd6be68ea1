/*
 * Builds a VAT return for Sri Lanka as a table. The class gives a fixed identifier, a display name
 * and the four tax codes it reports on. GenerateFromTaxSummary writes the table through nested
 * using blocks around Table, Tr, Th and Td calls. Header rows show the business name, the title,
 * the period and the accounting basis, followed by a VAT Calculations section.
 */
using System;
using ManagerExtensions;
using ManagerExtensions.Html;

namespace ManagerExtensions.SriLanka
{
	public sealed class VatReturn : TaxReport
	{
		/// <summary>
		/// A new Guid is parsed from the same literal on every call, so the report's identity never
		/// changes.
		/// </summary>
		public override Guid UUID { get { return new Guid("38b33238-d06d-433c-9b29-a03524f8cd6c"); } }
		public override string Name { get { return "VAT Return for Sri Lanka"; } }
		public override TaxCode[] TaxCodesInUse
		{
			get
			{
				// Each call returns a fresh four-element array.
				return new TaxCode[]
				{
				 TaxCodes.NBT_02,
				 TaxCodes.SER_10,
				 TaxCodes.VAT_15,
				 TaxCodes.VNT_17_3
				};
			}
		}
		public override void GenerateFromTaxSummary(string businessName, DateTime from, DateTime to, bool isCashBasis, TaxTransaction[] taxTransactions)
		{
			using (Table(id: "taxReport"))
			{
				using (Tr())
					using (Th(style: "font-weight: bold; font-size: 16px; text-align: center; padding-bottom: 10px", colSpan: 4))
						Write(businessName);
				using (Tr())
					using (Th(style: "font-weight: bold; font-size: 24px; text-align: center; padding-bottom: 10px", colSpan: 4))
						Write(Name);
				// Month names follow the current culture, because ToString is given no format
				// provider.
				using (Tr())
					using (Th(style: "font-weight: bold; font-size: 16px; text-align: center; padding-bottom: 10px", colSpan: 4))
						Write(string.Format("From {0} until {1}", from.ToString("MMMM d, yyyy"), to.ToString("MMMM d, yyyy")));
				using (Tr())
					using (Th(style: "font-weight: bold; font-size: 16px; text-align: center; padding-bottom: 10px", colSpan: 4))
					{
						// Each condition tests one side of isCashBasis, so exactly one label is
						// written.
						if (isCashBasis) Write("Cash basis");
						if (!isCashBasis) Write("Accrual basis");
					}
				using (Tr(null, "line"))
					using (Th(null, "section", colSpan: 4))
						Write("<b>VAT Calculations</b>");
				using (Tr())
				{
					using (Td()) Write("?");
					using (Td()) Write("0.00");
				}
				using (Tr())
				{
					using (Td()) Write("?");
					using (Td()) Write("0.00");
				}
				using (Tr())
				{
					using (Td()) Write("?");
					using (Td()) Write("0.00");
				}
			}
		}
	}
}
