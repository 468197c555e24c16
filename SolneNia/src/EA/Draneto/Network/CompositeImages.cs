/*
 * Protobuf message with three optional 64-bit numbers and a repeated list of CompositeParams. Each
 * optional number lives in a nullable backing field. Its getter reports 0 when the field is null,
 * and its ShouldSerialize method lets protobuf-net skip the field on write. Its Reset method
 * clears the field back to null. Setters store a value and notify only when it differs from what
 * is held.
 */
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;
using SolneNia.Shared;
using DRASANEX.Draneto.Network;

namespace EA.Draneto.Network {
  [ProtoContract]
  public class CompositeImages : BRADATOProtoBuf, IExtensible {
    private IExtension __pbn__extensionData;

    private ulong? __pbn__composite_target;

    private ulong? __pbn__composite_target_effect;

    private ulong? __pbn__target_object;

    [ProtoMember(1)]
    public ulong composite_target {
      get => __pbn__composite_target ?? 0u;
      set {
        var self = this;
        // Assigning 0 while unset stores it, so 0 is sent.
        if (this.__pbn__composite_target == value) return;
        __pbn__composite_target = value;
        self.OnPropertyChanged("composite_target");
      }
    }

    /// <summary>
    /// Reading composite_target cannot tell an unset field from an explicit 0; this check can.
    /// </summary>
    public bool ShouldSerializecomposite_target() => __pbn__composite_target != null;
    /// <summary>
    /// Clears the field without calling OnPropertyChanged.
    /// </summary>
    public void Resetcomposite_target() => __pbn__composite_target = null;
    [ProtoMember(2)]
    [DefaultValue(typeof(ulong), "0")]
    public ulong composite_target_effect {
      get => __pbn__composite_target_effect ?? 0u;
      set {
        var self = this;
        if (this.__pbn__composite_target_effect == value) return;
        __pbn__composite_target_effect = value;
        self.OnPropertyChanged("composite_target_effect");
      }
    }

    public bool ShouldSerializecomposite_target_effect() => __pbn__composite_target_effect != null;
    public void Resetcomposite_target_effect() => __pbn__composite_target_effect = null;
    /// <summary>
    /// FixedSize makes this field encode as a fixed eight-byte value instead of a varint.
    /// </summary>
    [ProtoMember(3, DataFormat = DataFormat.FixedSize)]
    public ulong target_object {
      get => __pbn__target_object ?? 0u;
      set {
        var self = this;
        if (this.__pbn__target_object == value) return;
        __pbn__target_object = value;
        self.OnPropertyChanged("target_object");
      }
    }

    public bool ShouldSerializetarget_object() => __pbn__target_object != null;
    public void Resettarget_object() => __pbn__target_object = null;
    /// <summary>
    /// Get-only and created empty, so deserialization appends to this same list; an empty list
    /// writes nothing.
    /// </summary>
    [ProtoMember(4)]
    public List<CompositeParams> additional_composite_operations { get; } = new List<CompositeParams>();

    IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
  }
}
