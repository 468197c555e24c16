/*
 * Defines a protobuf-net message holding a repeated list of calendar entries as field 1, plus a
 * store for extension or unknown fields.
 */
#pragma warning disable CS0078
using System.Collections.Generic;
using System.Globalization;
using SolneNia.Shared;
using EA.Draneto.Network;

namespace DRASANEX.Draneto.Network
{
  [global::ProtoBuf.ProtoContract()]
  public class Calendar :
    SolneNia.Shared.BRADATOProtoBuf,
    global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension __pbn__extensionData;
    /// <summary>
    /// The list has no setter and is created with the object, so entries are added to this same
    /// list rather than replacing it.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, Name=@"calendar_entries")]
    public global::System.Collections.Generic.List<CalendarEntry> calendar_entries { get; } = new global::System.Collections.Generic.List<CalendarEntry>();

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
  }
}

#pragma warning restore CS0078
