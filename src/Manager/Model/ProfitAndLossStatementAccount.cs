/*
 * Protobuf-serialized profit and loss account with an optional numeric code, parent group and tax
 * code, plus an obsolete general ledger account field. Its display name puts the code in front
 * when one is set.
 */
using Manager.Globalization;
using Manager.Model.Obsolete.Obsolete18;
using ProtoBuf;

namespace Manager.Model
{
    [ProtoContract]
    public sealed class ProfitAndLossStatementAccount : Model.Object
    {
        [ProtoMember(1)] public string Name;
        [ProtoMember(2)] public int? Code;
        [ProtoMember(3)] public System.Guid? Group;
        [ProtoMember(8)] public System.Guid? TaxCode;
        [ProtoMember(9)] public GeneralLedgerAccount Obsolete_GeneralLedgerAccount;

        public override string ToString()
        {
            if (Key == System.Guid.Empty)
                return Strings.New_account;
            return NameWithCode;
        }

        public string NameWithCode
        {
            get
            {
                // For example, Code 4000 with Name Sales gives "4000 - Sales", and with no Code
                // only Name is returned.
                if (this.Code != null)
                    return Code.Value.ToString() + " - " + Name;
                else
                    return Name;
            }
        }
    }
}
