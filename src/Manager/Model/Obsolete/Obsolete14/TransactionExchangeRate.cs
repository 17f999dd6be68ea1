/*
 * protobuf-net contract pairing a transaction Guid and an account Guid with a decimal exchange
 * rate, under tags 1 to 3.
 */
using ProtoBuf;
using System;

namespace Manager.Model.Obsolete.Obsolete14
{
    [ProtoContract]
    public sealed class TransactionExchangeRate : Object
    {
        [ProtoMember(1)]
        public Guid Transaction;

        [ProtoMember(2)]
        public Guid Account;

        [ProtoMember(3)]
        public decimal ExchangeRate;
    }
}
