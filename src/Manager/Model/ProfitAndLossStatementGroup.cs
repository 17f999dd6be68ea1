/*
 * Protobuf-serialized profit and loss group with an optional code, an optional parent Group key
 * and an IsExpense flag. An empty Key shows the new-group label.
 */
using Manager.Globalization;
using ProtoBuf;

namespace Manager.Model
{
    [ProtoContract]
    public sealed class ProfitAndLossStatementGroup : Model.Object
    {
        [ProtoMember(1)] public string Name;
        [ProtoMember(2)] public int? Code;
        [ProtoMember(3)] public System.Guid? Group;
        [ProtoMember(4)] public bool IsExpense;

        public override string ToString()
        {
            if (Key == System.Guid.Empty)
                return Strings.NewGroup;
            return Name;
        }
    }
}
