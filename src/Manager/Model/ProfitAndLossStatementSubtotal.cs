/*
 * Protobuf-serialized named subtotal for the profit and loss statement with an optional code. An
 * empty Key shows the new-total label.
 */
using Manager.Globalization;
using ProtoBuf;

namespace Manager.Model
{
    [ProtoContract]
    public sealed class ProfitAndLossStatementSubtotal : Model.Object
    {
        [ProtoMember(1)] public string Name;
        [ProtoMember(2)] public int? Code;

        public override string ToString()
        {
            if (Key == System.Guid.Empty)
                return Strings.NewTotal;
            return Name;
        }
    }
}
