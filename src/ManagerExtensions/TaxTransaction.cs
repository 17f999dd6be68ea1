/*
 * Holds tax-exclusive and tax totals for purchases and sales under one tax code, deriving
 * tax-inclusive figures and net amounts.
 */
namespace ManagerExtensions
{
    public sealed class TaxTransaction
    {
        public decimal TaxExclusivePurchases { get; set; }
        public decimal TaxExclusiveSales { get; set; }
        public decimal TaxOnPurchases { get; set; }
        public decimal TaxOnSales { get; set; }
        public TaxCode TaxCode;
        public bool IsCapitalAccount;
        public decimal TaxInclusivePurchases { get { return TaxExclusivePurchases + TaxOnPurchases; } }
        public decimal TaxInclusiveSales { get { return TaxExclusiveSales + TaxOnSales; } }
        public decimal TaxInclusiveAmount { get { return TaxExclusiveAmount + TaxAmount; } }
        /// <summary>
        /// Purchases count positive and sales negative: purchases 100 and sales 250 give -150, and
        /// TaxAmount nets tax the same way.
        /// </summary>
        public decimal TaxExclusiveAmount { get { return TaxExclusivePurchases - TaxExclusiveSales; } }
        public decimal TaxAmount { get { return TaxOnPurchases - TaxOnSales; } }
    }
}
