/*
 * Protobuf record of a name and an optional position, at tags 1 and 2.
 */
using ProtoBuf;

namespace Manager.Model.Obsolete.Obsolete18
{
    [ProtoContract]
    public sealed class MultiStepIncomeStatementTotal : Object
    {
        [ProtoMember(1)] public string Name;
        [ProtoMember(2)] public int? Position;
    }
}
