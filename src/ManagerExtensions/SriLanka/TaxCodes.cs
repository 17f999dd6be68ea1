/*
 * Holds fixed Sri Lankan tax codes as shared read-only instances, each with a hard-coded Guid, a
 * label, a percentage rate and the title "Tax Invoice".
 */
using System;

namespace ManagerExtensions.SriLanka
{
    public static class TaxCodes
    {
        public static readonly TaxCode VAT_12 = new TaxCode(new Guid("19c66489-8c41-430c-a431-5a71d32191cc"), Country.SriLanka, "VAT 12%", 12, "", "Tax Invoice");
        public static readonly TaxCode VAT_15 = new TaxCode(new Guid("0ecba67c-4ea1-4948-adf5-57f369d139cd"), Country.SriLanka, "VAT 15%", 15, "", "Tax Invoice");
        public static readonly TaxCode NBT_02 = new TaxCode(new Guid("3b72c684-5f9d-42de-b793-3c07bb6cd625"), Country.SriLanka, "NBT 2%", 2, "", "Tax Invoice");
        /// <summary>
        /// The m suffix makes 17.3 a decimal literal, while the whole-number rates on the other
        /// lines convert implicitly.
        /// </summary>
        public static readonly TaxCode VNT_17_3 = new TaxCode(new Guid("e250fa98-fe24-4e90-923b-2ae4139d9b66"), Country.SriLanka, "VNT 17.3%", 17.3m, "", "Tax Invoice");
        public static readonly TaxCode SER_10 = new TaxCode(new Guid("02fcabe1-0c59-4bd9-ac5d-8be97c525608"), Country.SriLanka, "SER 10%", 10, "", "Tax Invoice");
    }
}
