/*
 * Stores an optional base currency key as protobuf member 1, and its display text is always
 * Strings.BaseCurrency.
 */
using Manager.Globalization;
using ProtoBuf;
using System;

// ReSharper disable InconsistentNaming
namespace Manager.Model
{
    [ProtoContract]
    public sealed class BaseCurrency : Object
    {
        [ProtoMember(1)]
        public Guid? Currency;

        public override string ToString()
        {
            return Strings.BaseCurrency;
        }
    }
}
