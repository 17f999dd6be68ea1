/*
 * Checks three parts of the extensions library: a Sri Lanka VAT return rendered as an HTML table,
 * the fixed keys, names and component rates of country tax codes, and how the Tr and Td tag
 * writers render attributes and data entries. The Greece, India and SriLanka aliases let each
 * country's members be reached by its short name.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Text;
using ManagerExtensions;
using ManagerExtensions.Html;
using Greece = ManagerExtensions.Greece;
using India = ManagerExtensions.India;
using SriLanka = ManagerExtensions.SriLanka;
using Xunit;

namespace Manager.Tests
{
	public class ExtensionsTests
	{
		[Fact]
		public void TaxReportRendersTheHeaderAndSectionWithEveryTagClosedInOrder()
		{
			// The expected text holds formatted dates and a 0.00 amount, both of which follow the
			// current culture, so the culture is pinned first.
			CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
			var report = new SriLanka.VatReturn();
			var rows = report.TaxCodesInUse.Select(x => new TaxTransaction { TaxCode = x, TaxExclusiveSales = 100m }).ToArray();

			// The arguments are business name, period start, period end and the basis flag: true
			// gives the Cash basis row, and false gives the Accrual basis row that the second
			// report checks.
			report.GenerateFromTaxSummary("Acme", new DateTime(2026, 1, 1), new DateTime(2026, 3, 31), true, rows);

			const string header = "<th style=\"font-weight: bold; font-size: 16px; text-align: center; padding-bottom: 10px\" colspan=\"4\">";
			const string row = "<tr><td>?</td><td>0.00</td></tr>";
			// Each header cell sits in its own row, and every tag closes in reverse order of
			// opening, with the cell before its row and the rows before the table.
			Assert.Equal(
				"<table id=\"taxReport\">"
				+ "<tr>" + header + "Acme</th></tr>"
				+ "<tr><th style=\"font-weight: bold; font-size: 24px; text-align: center; padding-bottom: 10px\" colspan=\"4\">VAT Return for Sri Lanka</th></tr>"
				+ "<tr>" + header + "From January 1, 2026 until March 31, 2026</th></tr>"
				+ "<tr>" + header + "Cash basis</th></tr>"
				+ "<tr class=\"line\"><th class=\"section\" colspan=\"4\"><b>VAT Calculations</b></th></tr>"
				+ row + row + row
				+ "</table>",
				report.ToString());

			// A fresh report is needed because each one appends to its own private builder, so
			// generating again on the first would add to its text.
			var accrual = new SriLanka.VatReturn();
			accrual.GenerateFromTaxSummary("Acme", new DateTime(2026, 1, 1), new DateTime(2026, 3, 31), false, rows);
			Assert.Contains(header + "Accrual basis</th>", accrual.ToString());
		}

		[Fact]
		public void CountryTaxCodesKeepTheirIdentityNameAndRate()
		{
			// A single-rate code holds exactly one component carrying the whole rate, while
			// India's split codes hold two equal halves, such as 9 + 9 for 18.
			var greece = Greece.TaxCodes.VAT_6_50;
			Assert.Equal((new Guid("0429eb9c-bc44-43fc-8fac-80c62b60b416"), Country.Greece, "ΦΠΑ 6,5%"), (greece.Key, greece.Country, greece.Name));
			Assert.Equal(6.5m, Assert.Single(greece.TaxComponenets).Rate);

			var sriLanka = SriLanka.TaxCodes.VNT_17_3;
			Assert.Equal((new Guid("e250fa98-fe24-4e90-923b-2ae4139d9b66"), Country.SriLanka, "VNT 17.3%"), (sriLanka.Key, sriLanka.Country, sriLanka.Name));
			Assert.Equal(17.3m, Assert.Single(sriLanka.TaxComponenets).Rate);

			var igst = India.TaxCodes.IGST_18;
			Assert.Equal((new Guid("2b1096b2-d8af-4875-b48f-45faca996fc4"), Country.India, "IGST 18%"), (igst.Key, igst.Country, igst.Name));
			Assert.Equal(18m, Assert.Single(igst.TaxComponenets).Rate);

			var split = India.TaxCodes.UTGST_0_25;
			Assert.Equal((new Guid("23f960f7-4839-4677-af3e-ec09366a8a51"), Country.India, "CGST + UTGST 0.25%"), (split.Key, split.Country, split.Name));
			Assert.Equal(new[] { ("CGST", 0.125m), ("UTGST", 0.125m) }, split.TaxComponenets.Select(x => (x.Code, x.Rate)));
			Assert.Equal(new[] { ("CGST", 9m), ("SGST", 9m) }, India.TaxCodes.GST_18.TaxComponenets.Select(x => (x.Code, x.Rate)));
		}

		[Fact]
		public void HtmlTagsLeaveOutOnlyNullAttributesAndWriteDataEntries()
		{
			var sb = new StringBuilder();
			// Only null attributes are dropped, so the empty id is still written. A data entry is
			// split on '=' into name and value with any further part ignored, so a=b=c writes
			// data-a="b". A blank entry is skipped, and "flag" gets an empty value. The nested td
			// closes before the tr.
			using (new Tr(sb, id: "", @class: null, style: "s", data: new[] { "key=value", " ", "flag", "a=b=c" }))
			using (new Td(sb, rowspan: 2, colspan: null)) { }

			Assert.Equal("<tr id=\"\" style=\"s\" data-key=\"value\" data-flag=\"\" data-a=\"b\"><td rowspan=\"2\"></td></tr>", sb.ToString());
		}
	}
}
