/*
 * Protobuf message holding a repeated field 1 of SimOrder entries.
 */
using Microsoft.Win32.SafeHandles;
using ProtoBuf;
using SolneNia.Shared;
using System.Collections.Concurrent;
using System.Collections.Generic;

namespace EA.Draneto.Network;

[ProtoContract]
public class Order : BRADATOProtoBuf, IExtensible
{
    private IExtension __pbn__extensionData;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
        return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    }

    /// <summary>
    /// Get-only and starts empty, so deserialization fills this list in place and it never reads
    /// null.
    /// </summary>
    [ProtoMember(1)]
    public List<SimOrder> sim_orders { get; } = new List<SimOrder>();
}
