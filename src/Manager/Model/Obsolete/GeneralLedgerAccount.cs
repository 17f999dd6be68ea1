using ProtoBuf;
using Manager.Model.Obsolete.Obsolete18;

namespace Manager.Model.Obsolete
{
    /// <summary>
    /// Only tags 3 and 5 map to members here, so other stored fields are skipped.
    /// </summary>
    [ProtoContract]
    sealed class GeneralLedgerAccount : Object
    {
        [ProtoMember(3)]
        public string Name;

        [ProtoMember(5)]
        public ChartOfAccountsCategory Category;
    }
}
