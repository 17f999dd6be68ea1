/*
 * Defines a fixed set of Indian tax codes as static readonly TaxCode instances, each built from a
 * Guid literal, Country.India, a name string and "Tax Invoice". Single-rate codes use the
 * constructor taking one decimal rate, while split codes pass two TaxComponent values whose rates
 * together equal the rate in the name. All fields are set once, in declaration order, during type
 * initialization, and cannot be reassigned afterwards.
 */
using System;

namespace ManagerExtensions.India
{
    public static class TaxCodes
    {
        /// <summary>
        /// The zero rate uses the single-rate form with 0.0M rather than two zero components.
        /// </summary>
        public readonly static TaxCode GST_0 = new TaxCode(new Guid("69831b78-192c-4715-9129-9aafa64ccaa3"), Country.India,
            "GST 0%", 0.0M, "", "Tax Invoice");

        /// <summary>
        /// Two equal halves: 0.125 + 0.125 = 0.25, matching the 0.25% in the name.
        /// </summary>
        public readonly static TaxCode GST_0_25 = new TaxCode(new Guid("7da36370-235d-48ee-a5ce-1660a8102ebf"), Country.India, "CGST + SGST 0.25%",
             "Tax Invoice", new TaxComponent("CGST", 0.125M), new TaxComponent("SGST", 0.125M));

        /// <summary>
        /// Each split code halves its named rate, so 3% becomes 1.5M per component.
        /// </summary>
        public readonly static TaxCode GST_3 = new TaxCode(new Guid("48565e06-c5be-4e8b-8610-ec44b2a34026"), Country.India, "CGST + SGST 3%",
             "Tax Invoice", new TaxComponent("CGST", 1.5M), new TaxComponent("SGST", 1.5M));

        public readonly static TaxCode GST_5 = new TaxCode(new Guid("ff0e8c9e-ae08-4689-baef-7e9979cbd43b"), Country.India, "CGST + SGST 5%",
             "Tax Invoice", new TaxComponent("CGST", 2.5M), new TaxComponent("SGST", 2.5M));

        public readonly static TaxCode GST_12 = new TaxCode(new Guid("b1a06a8e-b84f-4f7f-8c0f-4fae535d24c2"), Country.India, "CGST + SGST 12%",
             "Tax Invoice", new TaxComponent("CGST", 6.0M), new TaxComponent("SGST", 6.0M));

        /// <summary>
        /// For example, CGST 9.0 plus SGST 9.0 gives the 18% total named here.
        /// </summary>
        public readonly static TaxCode GST_18 = new TaxCode(new Guid("7a1b5359-d919-4b1e-b830-e52ec686c39b"), Country.India, "CGST + SGST 18%",
             "Tax Invoice", new TaxComponent("CGST", 9.0M), new TaxComponent("SGST", 9.0M));

        public readonly static TaxCode GST_28 = new TaxCode(new Guid("488e249f-220d-4277-98a8-2f01335db583"), Country.India, "CGST + SGST 28%",
             "Tax Invoice", new TaxComponent("CGST", 14.0M), new TaxComponent("SGST", 14.0M));

        /// <summary>
        /// IGST codes carry the whole rate as one value, so IGST 18% passes 18.0M where the split
        /// code uses two 9.0M components.
        /// </summary>
        public readonly static TaxCode IGST_0_25 = new TaxCode(new Guid("63eba6a3-c913-445b-91f9-44855a7ce102"), Country.India,
            "IGST 0.25%", 0.25M, "", "Tax Invoice");

        /// <summary>
        /// Rates are given in percent units, 3.0M for 3%, not as fractions such as 0.03M.
        /// </summary>
        public readonly static TaxCode IGST_3 = new TaxCode(new Guid("e3172e58-57e1-4b01-900e-e5fd658c671f"), Country.India,
            "IGST 3%", 3.0M, "", "Tax Invoice");

        public readonly static TaxCode IGST_5 = new TaxCode(new Guid("90675cbb-0d8b-4be8-b4c6-ceb656a4905e"), Country.India,
            "IGST 5%", 5.0M, "", "Tax Invoice");

        public readonly static TaxCode IGST_12 = new TaxCode(new Guid("eb0d7e38-4787-4df4-8cd6-1708c82c91b6"), Country.India,
            "IGST 12%", 12.0M, "", "Tax Invoice");

        public readonly static TaxCode IGST_18 = new TaxCode(new Guid("2b1096b2-d8af-4875-b48f-45faca996fc4"), Country.India,
            "IGST 18%", 18.0M, "", "Tax Invoice");

        public readonly static TaxCode IGST_28 = new TaxCode(new Guid("a7624309-3333-4249-baa4-f4abb5d9b71e"), Country.India,
            "IGST 28%", 28.0M, "", "Tax Invoice");

        /// <summary>
        /// UTGST codes mirror the SGST pairs, keeping CGST as the first component and replacing
        /// only the second component's name.
        /// </summary>
        public readonly static TaxCode UTGST_0_25 = new TaxCode(new Guid("23f960f7-4839-4677-af3e-ec09366a8a51"), Country.India, "CGST + UTGST 0.25%",
             "Tax Invoice", new TaxComponent("CGST", 0.125M), new TaxComponent("UTGST", 0.125M));

        public readonly static TaxCode UTGST_3 = new TaxCode(new Guid("b4d13de0-504e-4e37-9c58-9a76fa104992"), Country.India, "CGST + UTGST 3%",
             "Tax Invoice", new TaxComponent("CGST", 1.5M), new TaxComponent("UTGST", 1.5M));

        public readonly static TaxCode UTGST_5 = new TaxCode(new Guid("478fc7fe-b86e-4d24-a1d1-843fc389ed9f"), Country.India, "CGST + UTGST 5%",
             "Tax Invoice", new TaxComponent("CGST", 2.5M), new TaxComponent("UTGST", 2.5M));

        public readonly static TaxCode UTGST_12 = new TaxCode(new Guid("f96d6838-38b1-47bb-9a63-86b683bf102e"), Country.India, "CGST + UTGST 12%",
             "Tax Invoice", new TaxComponent("CGST", 6.0M), new TaxComponent("UTGST", 6.0M));

        public readonly static TaxCode UTGST_18 = new TaxCode(new Guid("42bbfd9f-51e9-4321-a218-963c8f1878ec"), Country.India, "CGST + UTGST 18%",
             "Tax Invoice", new TaxComponent("CGST", 9.0M), new TaxComponent("UTGST", 9.0M));

        /// <summary>
        /// The largest split rate: 14.0 + 14.0 = 28, the same total as IGST_28.
        /// </summary>
        public readonly static TaxCode UTGST_28 = new TaxCode(new Guid("ecaede5e-1efb-4bae-8451-1ca5ef67024f"), Country.India, "CGST + UTGST 28%",
             "Tax Invoice", new TaxComponent("CGST", 14.0M), new TaxComponent("UTGST", 14.0M));
  
    }
}
