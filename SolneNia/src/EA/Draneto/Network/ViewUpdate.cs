/*
 * Protobuf-net message holding a repeated list of entries as field 1, keeping unknown fields in
 * extension data.
 */
using SolneNia.Shared;
using System.Collections.Generic;
using InteropServices = System.Runtime.InteropServices;
using ProtoBuf;

namespace EA.Draneto.Network
{
  [ProtoContract]
  public class ViewUpdate : BRADATOProtoBuf, IExtensible
  {
    private IExtension __pbn__extensionData;

    /// <summary>
    /// No setter: protobuf-net appends decoded entries to this pre-created list, so callers add
    /// rather than replace.
    /// </summary>
    [ProtoMember(1)]
    public List<ViewUpdateEntry> entries { get; } = new List<ViewUpdateEntry>();

    IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);
  }
}
