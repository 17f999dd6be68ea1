/*
 * protobuf-net contract storing a named print template as HTML and CSS text under tags 1 to 3.
 */
using ProtoBuf;

namespace Manager.Model.Obsolete.Obsolete27
{
    [ProtoContract]
    public sealed class SalesInvoicePrintTemplate : Object
    {
        [ProtoMember(1)]
        public string Name;
        [ProtoMember(2)]
        public string HTML;
        [ProtoMember(3)]
        public string CSS;

        /// <summary>
        /// Shows the template by its Name, so an unnamed one yields null.
        /// </summary>
        public override string ToString()
        {
            return Name;
        }
    }
}
