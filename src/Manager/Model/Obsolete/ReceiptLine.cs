using ProtoBuf;

namespace Manager.Model.Obsolete
{
    /// <summary>
    /// A line of the first stored documents; no field of it is read any longer.
    /// </summary>
    [ProtoContract]
    sealed class ReceiptLine
    {
        public ReceiptLine DeepClone()
        {
			return (ReceiptLine)MemberwiseClone();
        }
    }
}
