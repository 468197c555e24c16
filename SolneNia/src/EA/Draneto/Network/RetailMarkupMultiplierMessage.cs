/*
 * Defines a protobuf-net message that carries retail markup multiplier entries as repeated field
 * 1.
 */
using ProtoBuf;
using SolneNia.Shared;
using System.Collections.Generic;

namespace EA.Draneto.Network
{
  [ProtoContract]
  public class RetailMarkupMultiplierMessage : BRADATOProtoBuf, IExtensible
  {
    private IExtension __pbn__extensionData;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);
    }

    /// <summary>
    /// The list is getter-only and created up front, so it is never null. No property notification
    /// is raised when entries change.
    /// </summary>
    [ProtoMember(1)]
    public List<RetailMarkupMultiplierEntry> markup_multipliers { get; } = new List<RetailMarkupMultiplierEntry>();
  }
}
