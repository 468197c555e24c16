/*
 * Protobuf message pairing a zone id with a scratch path string. Each field keeps a nullable
 * backing value so an unset field differs from one explicitly set to its default. The
 * ShouldSerialize methods tell protobuf-net to skip unset fields, and the Reset methods return a
 * field to unset. Setters call the inherited OnPropertyChanged only on a real change.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
using SolneNia.Shared;

namespace EA.Draneto.Persistence;

[ProtoContract]
public class ZoneObjectDataScratchPair : BRADATOProtoBuf, IExtensible
{
    private IExtension __pbn__extensionData;
    private string __pbn__zone_object_data_scratch_path;

    private ulong? __pbn__zone_id;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
        return Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    }

    [ProtoMember(1, DataFormat = DataFormat.FixedSize)]
    public ulong zone_id
    {
        // An unset id reads as 0, yet ShouldSerializezone_id still separates it from an explicit
        // 0.
        get => __pbn__zone_id ?? 0uL;
        set
        {
            if (__pbn__zone_id != value)
            {
                __pbn__zone_id = value;
                OnPropertyChanged("zone_id");
            }
        }
    }

    public bool ShouldSerializezone_id()
    {
        return __pbn__zone_id != null;
    }

    public void Resetzone_id()
    {
        __pbn__zone_id = null;
    }

    [ProtoMember(2)]
    [DefaultValue("")]
    public string zone_object_data_scratch_path
    {
        get => __pbn__zone_object_data_scratch_path ?? "";
        set
        {
            // The comparison is ordinal. Assigning null over a set path notifies, and the getter
            // then returns an empty string.
            if (!string.Equals(__pbn__zone_object_data_scratch_path, value, StringComparison.Ordinal))
            {
                __pbn__zone_object_data_scratch_path = value;
                OnPropertyChanged("zone_object_data_scratch_path");
            }
        }
    }

    public bool ShouldSerializezone_object_data_scratch_path()
    {
        return __pbn__zone_object_data_scratch_path != null;
    }

    public void Resetzone_object_data_scratch_path()
    {
        __pbn__zone_object_data_scratch_path = null;
    }
}
