/*
 * Protobuf message describing a thumbnail composite, with an optional source string, three
 * optional numbers, two required flags and a repeated list of CompositeParams. Optional members
 * use a nullable backing field. The getter substitutes a default, ShouldSerialize reports whether
 * a value was ever stored, and Reset returns the field to null. The two bools are marked required,
 * so they are always written, false included. Every setter returns early when the new value equals
 * the stored one, so OnPropertyChanged fires only on real changes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;
using SolneNia.Shared;
using DRASANEX.Draneto.Network;

namespace EA.Draneto.Network {
  [ProtoContract]
  public class CompositeThumbnail : BRADATOProtoBuf, IExtensible {
    private IExtension __pbn__extensionData;

    private string __pbn__thumbnail_url_source;

    private ulong? __pbn__composite_target;

    private ulong? __pbn__target_object;

    private uint? __pbn__no_op_version;

    private bool _isModded;

    private bool _forceRebuildThumb;

    [ProtoMember(1)]
    [DefaultValue("")]
    public string thumbnail_url_source {
      // Null reads as an empty string, so callers never get null from this property.
      get => __pbn__thumbnail_url_source ?? "";
      set {
        var self = this;
        // Ordinal comparison on the raw field. Assigning "" while unset stores "" and makes it
        // serialize. Assigning null while unset is a no-op, because two nulls compare equal.
        if (String.Equals(__pbn__thumbnail_url_source, value, StringComparison.Ordinal)) return;
        __pbn__thumbnail_url_source = value;
        self.OnPropertyChanged("thumbnail_url_source");
      }
    }

    public bool ShouldSerializethumbnail_url_source() => __pbn__thumbnail_url_source != null;
    public void Resetthumbnail_url_source() => __pbn__thumbnail_url_source = null;
    [ProtoMember(2)]
    public ulong composite_target {
      get => __pbn__composite_target ?? 0u;
      set {
        var self = this;
        // The comparison reads the backing field, so assigning 0 to an unset field stores it and it
        // is sent.
        if (this.__pbn__composite_target == value) return;
        __pbn__composite_target = value;
        self.OnPropertyChanged("composite_target");
      }
    }

    public bool ShouldSerializecomposite_target() => __pbn__composite_target != null;
    public void Resetcomposite_target() => __pbn__composite_target = null;
    /// <summary>
    /// Written as a fixed eight-byte value rather than a varint.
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
    [ProtoMember(4)]
    public uint no_op_version {
      get => __pbn__no_op_version ?? 0u;
      set {
        var self = this;
        if (this.__pbn__no_op_version == value) return;
        __pbn__no_op_version = value;
        self.OnPropertyChanged("no_op_version");
      }
    }

    public bool ShouldSerializeno_op_version() => __pbn__no_op_version != null;
    public void Resetno_op_version() => __pbn__no_op_version = null;
    /// <summary>
    /// Required, so protobuf-net writes this field even when false, and it has no ShouldSerialize
    /// or Reset pair.
    /// </summary>
    [ProtoMember(5, IsRequired = true)]
    public bool is_modded {
      get => _isModded;
      set {
        var self = this;
        if (_isModded == value) return;
        _isModded = value;
        self.OnPropertyChanged("is_modded");
      }
    }

    [ProtoMember(6, IsRequired = true)]
    public bool force_rebuild_thumb {
      get => _forceRebuildThumb;
      set {
        var self = this;
        if (_forceRebuildThumb == value) return;
        _forceRebuildThumb = value;
        self.OnPropertyChanged("force_rebuild_thumb");
      }
    }

    /// <summary>
    /// The list is never replaced; deserialization adds items to it.
    /// </summary>
    [ProtoMember(7)]
    public List<CompositeParams> additional_composite_operations { get; } = new List<CompositeParams>();

    IExtension IExtensible.GetExtensionObject(bool createIfMissing) => Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
  }
}
