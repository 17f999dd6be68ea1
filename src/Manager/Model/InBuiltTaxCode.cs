/*
 * Stores an optional account and an archived flag under protobuf member numbers. Its caption is
 * always the same localized label, whatever the field values.
 */
using Manager.Globalization;
using ProtoBuf;
using System;

namespace Manager.Model
{
    [ProtoContract]
    public sealed class InBuiltTaxCode
        : Object
    {
        [ProtoMember(1)]
        public Guid? Account;
        [ProtoMember(2)]
        public bool Archived = false;
        public override string ToString()
        {
            return Strings.InBuiltTaxCode;
        }
    }
}
