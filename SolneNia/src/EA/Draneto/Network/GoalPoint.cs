/*
 * Defines a protobuf-net message that pairs a transform with an optional weight and radius. Each
 * optional number is kept in a nullable backing field, and a null field means absent. While a
 * field is absent, its getter returns the declared default, ShouldSerialize keeps it off the wire,
 * and Reset puts it back into that state. Every setter returns early on an equal value; otherwise
 * it stores the value and raises the base class's OnPropertyChanged.
 */
namespace EA.Draneto.Network
{
  [global::ProtoBuf.ProtoContract()]
  public class GoalPoint : SolneNia.Shared.BRADATOProtoBuf, global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension __pbn__extensionData;
    /// <summary>
    /// Required, so there is no ShouldSerialize or Reset pair. The setter compares with
    /// object.Equals, so whether assigning an equal Transform skips the notification depends on how
    /// Transform defines Equals.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true)]
    public Transform location
    {
      get => __pbn__location;
      set
      {
        if (object.Equals(__pbn__location, value)) return;
        __pbn__location = value;
        OnPropertyChanged(nameof(location));
      }
    }
    private Transform __pbn__location;

    [global::ProtoBuf.ProtoMember(2)]
    [global::System.ComponentModel.DefaultValue(1.0F)]
    public float weight
    {
      // Unset reads 1.0, matching DefaultValue, so change the two together. Setting 1.0 on an unset
      // weight stores it, so it is written.
      get => __pbn__weight ?? 1.0F;
      set
      {
        if (this.__pbn__weight == value) return;
        this.__pbn__weight = value;
        OnPropertyChanged(nameof(weight));
      }
    }

    public bool ShouldSerializeweight() => this.__pbn__weight != null;
    public void Resetweight() => this.__pbn__weight = default;

    private float? __pbn__weight;

    [global::ProtoBuf.ProtoMember(3)]
    [global::System.ComponentModel.DefaultValue(0.123F)]
    public float radius
    {
      // An unset radius reads 0.123, the same value as its DefaultValue. Resetradius restores that
      // reading and stops the field being written, but raises no OnPropertyChanged.
      get => __pbn__radius ?? 0.123F;
      set
      {
        if (this.__pbn__radius == value) return;
        this.__pbn__radius = value;
        OnPropertyChanged(nameof(radius));
      }
    }

    public bool ShouldSerializeradius() => this.__pbn__radius != null;
    public void Resetradius() => this.__pbn__radius = default;

    private float? __pbn__radius;

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
  }
}

#region Designer generated code
#pragma warning restore 1591, 0612, 3021, 8981
#endregion
