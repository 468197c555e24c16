/*
 * Defines a protobuf-net message with three optional fields: two 32-bit values (tags 1 and 2) and
 * a 64-bit value (tag 3). Each field is stored as a nullable, so "never set" differs from zero.
 * Getters return 0 when a field is unset. Setters store the value and raise OnPropertyChanged. The
 * ShouldSerialize and Reset pairs decide which fields get written.
 */
using ProtoBuf;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace EA.Draneto.Network
{
  [ProtoContract]
  public class ResourceKey : SolneNia.Shared.BRADATOProtoBuf, IExtensible
  {
    /// <summary>
    /// Keeps wire fields that match no member, so they survive a read-and-write round trip.
    /// </summary>
    private IExtension __pbn__extensionData;
    private uint? __pbn__type;
    private uint? __pbn__group;
    private ulong? __pbn__instance;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref this.__pbn__extensionData, createIfMissing);

    [ProtoMember(1)]
    public uint type
    {
      get => this.__pbn__type.GetValueOrDefault();
      set
      {
        ResourceKey resourceKey = this;

                // This compares the backing field, not the getter that reads an unset field as 0.
                // Assigning 0 to an unset field therefore stores it, so it is serialized and raises
                // a change notification.
                if (this.__pbn__type == value)
                {
                    return;
                }
        resourceKey.__pbn__type = value;
        resourceKey.OnPropertyChanged("type");
      }
    }

    /// <summary>
    /// protobuf-net calls ShouldSerialize plus the member name to decide whether to write the
    /// field. An assigned 0 is still written.
    /// </summary>
    public bool ShouldSerializetype() => this.__pbn__type.HasValue;

    /// <summary>
    /// Clears the field back to unset without raising a change notification.
    /// </summary>
    public void Resettype() => this.__pbn__type = new uint?();

    [ProtoMember(2)]
    public uint group
    {
      get => this.__pbn__group.GetValueOrDefault();
      set
      {
        ResourceKey resourceKey = this;

                // Compares the backing field, as the type setter does.
                if (this.__pbn__group == value)
                {
                    return;
                }
        resourceKey.__pbn__group = value;
        resourceKey.OnPropertyChanged(nameof (group));
      }
    }

    public bool ShouldSerializegroup() => this.__pbn__group.HasValue;

    public void Resetgroup() => this.__pbn__group = new uint?();

    [ProtoMember(3)]
    public ulong instance
    {
      get => this.__pbn__instance.GetValueOrDefault();
      set
      {
        ResourceKey resourceKey = this;

                if (this.__pbn__instance == value)
                {
                    return;
                }
        resourceKey.__pbn__instance = value;
        resourceKey.OnPropertyChanged(nameof (instance));
      }
    }

    public bool ShouldSerializeinstance() => this.__pbn__instance.HasValue;

    public void Resetinstance() => this.__pbn__instance = new ulong?();
  }
}
