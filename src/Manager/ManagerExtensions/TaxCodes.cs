using System.Collections.Generic;
using System.Linq;

namespace Manager.ManagerExtensions
{
    /// <summary>
    /// The country tax codes of the extensions library, in the order of its classes and fields.
    /// </summary>
    public static class TaxCodes
    {
        public static IEnumerable<global::ManagerExtensions.TaxCode> MasterTaxCodes
        {
            get
            {
                return new[] { typeof(global::ManagerExtensions.Greece.TaxCodes), typeof(global::ManagerExtensions.India.TaxCodes), typeof(global::ManagerExtensions.SriLanka.TaxCodes) }
                    .SelectMany(x => x.GetFields())
                    .Select(x => (global::ManagerExtensions.TaxCode)x.GetValue(null));
            }
        }
    }
}
