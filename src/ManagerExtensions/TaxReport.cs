/*
 * Abstract base for HTML tax reports: subclasses give an identifier, name and tax codes, then
 * build content from a period's transactions.
 */
using System;
using System.Linq;
namespace ManagerExtensions
{
    public abstract class TaxReport : HtmlDocument
    {
        public abstract Guid UUID { get; }
        public abstract string Name { get; }
        public abstract TaxCode[] TaxCodesInUse { get; }
        public abstract void GenerateFromTaxSummary(string businessName, DateTime from, DateTime to, bool isCashBasis, TaxTransaction[] taxTransactions);
    }
}
