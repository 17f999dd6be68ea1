/*
 * Defines four Greek tax codes as shared static fields. Each one is built once with its own Guid,
 * Country.Greece, a label and a rate, so all callers get the same objects.
 */
using System;

namespace ManagerExtensions.Greece {
  public static class TaxCodes {
    /// <summary>
    /// Readonly only stops these fields from being reassigned. They are set once when the type is
    /// initialized, so each field keeps pointing to the same TaxCode object.
    /// </summary>
    public static readonly TaxCode
      VAT_23    = new TaxCode(new Guid("73021733-ad27-4abb-993d-f0c739b660cc"), Country.Greece, "ΦΠΑ 23%" , 23, null, null, null),
      VAT_24    = new TaxCode(new Guid("0682dec9-0fa9-4780-9d1d-24cb4066aec3"), Country.Greece, "ΦΠΑ 24%" , 24, null, null, null),
      VAT_13    = new TaxCode(new Guid("cd290a5d-7904-43f3-ad8d-e049ca8a53ab"), Country.Greece, "ΦΠΑ 13%" , 13, null, null, null),
      VAT_6_50  = new TaxCode(new Guid("0429eb9c-bc44-43fc-8fac-80c62b60b416"), Country.Greece, "ΦΠΑ 6,5%", 6.5m, null, null, null)
      ;
  }
}
