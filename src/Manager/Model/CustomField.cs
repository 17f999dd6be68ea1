using ProtoBuf;
using System;
using Manager.Model.Enums;

namespace Manager.Model
{
    /// <summary>
    /// A field added to the records whose type id is Type; DropdownValues holds one choice a line.
    /// </summary>
    [ProtoContract]
    public sealed class CustomField : Object
    {
        [ProtoMember(1)] public string Name;
        [ProtoMember(2)] public Guid Type;
        [ProtoMember(3)] public string DefaultValue;
        [ProtoMember(4)] public int? Position;
        [ProtoMember(5)] public CustomFieldSize FieldSize;
        [ProtoMember(6)] public CustomFieldStyle FieldType;
        [ProtoMember(7)] public string DropdownValues;
        [ProtoMember(8)] public bool DisplayOnList;
        [ProtoMember(9)] public bool DisplayOnView;
    }
}
