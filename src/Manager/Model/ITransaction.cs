/*
 * Contract for model objects that yield Transaction entries for a Context; the static using lets
 * nested members of GeneralLedgerContext be named without prefix.
 */
using Manager.Query;
using static Manager.Query.GeneralLedgerContext;

namespace Manager.Model
{
    public interface ITransaction
    {
        Transaction[] GetTransactions(Context context);
    }
}
