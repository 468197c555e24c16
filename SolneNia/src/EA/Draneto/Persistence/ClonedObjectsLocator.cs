/*
 * Protobuf message with three 64-bit ids for a zone, an open street and an object. Each value
 * lives in a nullable backing field so an unset field can be told apart from an explicit 0. The
 * getter reads unset as 0, the setter records presence and raises OnPropertyChanged,
 * ShouldSerialize tells protobuf-net whether to write the field, and Reset clears it.
 */
using ProtoBuf;
using
#nullable disable
SolneNia.Shared;

#nullable enable
namespace EA.Draneto.Persistence;

[ProtoContract]
public class ClonedObjectsLocator : BRADATOProtoBuf, IExtensible
{
    private IExtension __pbn__extensionData;
    private ulong? __pbn__zone_id;
    private ulong? __pbn__open_street_id;
    private ulong? __pbn__object_id;
    /// <summary>
    /// Fields read from the wire that this contract does not know are kept in this extension
    /// object, so they survive a read and rewrite.
    /// </summary>
    IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);

    /// <summary>
    /// FixedSize writes each id as an 8-byte fixed64 rather than a varint, so every id costs 8
    /// bytes whatever its value.
    /// </summary>
    [ProtoMember(1, DataFormat = DataFormat.FixedSize)]
    public ulong zone_id
    {
        get => this.__pbn__zone_id ?? 0UL;
        set
        {
            ClonedObjectsLocator objectsLocator = this;
            // Setting the current value does nothing. Setting 0 on an unset field stores it and
            // raises a change, so it is written.
            if (this.__pbn__zone_id == value)
                return;
            this.__pbn__zone_id = new ulong?(value);
            objectsLocator.OnPropertyChanged(nameof (zone_id));
        }
    }

    public bool ShouldSerializezone_id() => this.__pbn__zone_id.HasValue;

    /// <summary>
    /// Reset returns the field to unset without raising OnPropertyChanged, so the field is then
    /// left out of the output and reads as 0.
    /// </summary>
    public void Resetzone_id() => this.__pbn__zone_id = new ulong?();

    [ProtoMember(2, DataFormat = DataFormat.FixedSize)]
    public ulong open_street_id
    {
        get => this.__pbn__open_street_id ?? 0UL;
        set
        {
            ClonedObjectsLocator objectsLocator = this;
            if (this.__pbn__open_street_id == value)
                return;
            this.__pbn__open_street_id = new ulong?(value);
            objectsLocator.OnPropertyChanged(nameof (open_street_id));
        }
    }

    public bool ShouldSerializeopen_street_id() => this.__pbn__open_street_id.HasValue;

    public void Resetopen_street_id() => this.__pbn__open_street_id = new ulong?();

    [ProtoMember(3, DataFormat = DataFormat.FixedSize)]
    public ulong object_id
    {
        get => this.__pbn__object_id ?? 0UL;
        set
        {
            ClonedObjectsLocator objectsLocator = this;
            if (this.__pbn__object_id == value)
                return;
            this.__pbn__object_id = new ulong?(value);
            objectsLocator.OnPropertyChanged(nameof (object_id));
        }
    }

    public bool ShouldSerializeobject_id() => this.__pbn__object_id.HasValue;

    public void Resetobject_id() => this.__pbn__object_id = new ulong?();
}
