/*
 * Protobuf record of a named, optionally positioned group with an expense flag and an optional
 * Guid field named MultiStepIncomeStatementTotal.
 */
using ProtoBuf;
using System;

namespace Manager.Model.Obsolete.Obsolete18
{
    [ProtoContract]
    public sealed class MultiStepIncomeStatementGroup : Object
    {
        [ProtoMember(1)] public string Name;
        [ProtoMember(2)] public int? Position;
        [ProtoMember(3)] public bool IsExpense;
        [ProtoMember(4)] public Guid? MultiStepIncomeStatementTotal;
    }
}
