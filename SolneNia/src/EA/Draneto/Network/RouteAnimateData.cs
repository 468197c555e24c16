/*
 * Protobuf message carrying one required byte array in field 1; each real change is reported
 * through the base class's OnPropertyChanged.
 */
using Microsoft.Win32.SafeHandles;
using ProtoBuf;
using SolneNia.Shared;
using System.Collections.Concurrent;

namespace EA.Draneto.Network;

[ProtoContract]
public class RouteAnimateData : BRADATOProtoBuf, IExtensible
{
    private IExtension __pbn__extensionData;
    byte[] __pbn__arb_data;
    [ProtoMember(1, IsRequired = true)]
    public byte[] arb_data
    {
        get => __pbn__arb_data;
        // Equals on arrays compares references, so a different array holding the same bytes still
        // counts as a change.
        set { if (!Equals(__pbn__arb_data, value)) { __pbn__arb_data = value; OnPropertyChanged(nameof(arb_data)); } }
    }

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
}
