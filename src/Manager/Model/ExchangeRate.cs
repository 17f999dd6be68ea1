/*
 * Stores a currency exchange rate for a date, serialized with protobuf. Currency and Rate may be
 * null.
 */
using Manager.Globalization;
using ProtoBuf;
using System;

namespace Manager.Model
{
    [ProtoContract]
    public sealed class ExchangeRate : Object
    {

        [ProtoMember(1)]
        public DateTime Date;

        [ProtoMember(2)]
        public Guid? Currency;

        [ProtoMember(3)]
        public decimal? Rate;

        public override string ToString()
        {
            // While Key is empty the new-rate label is shown, otherwise the generic exchange rate
            // label.
            if (this.Key == Guid.Empty)
                return Strings.NewExchangeRate;
            return Strings.ExchangeRate;
        }
    }

}
