/*
 * protobuf-net contract with an on/off flag for the cutaway and one flag each for four card
 * brands, under tags 1 to 5; absent tags read as false.
 */
using ProtoBuf;

namespace Manager.Model.Obsolete.Obsolete31
{
    [ProtoContract]
    public sealed class PaymentAdviceCutaway : Object
    {
        [ProtoMember(1)]
        public bool Enabled;

        [ProtoMember(2)]
        public bool Visa;

        [ProtoMember(3)]
        public bool Mastercard;

        [ProtoMember(4)]
        public bool AmericanExpress;

        [ProtoMember(5)]
        public bool Diners;
    }
}
