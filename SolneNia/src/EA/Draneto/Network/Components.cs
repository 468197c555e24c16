/*
 * Protocol Buffers message contracts for protobuf-net that track whether each optional field is
 * present. Each scalar field is kept in a nullable backing field, where null means absent: the
 * getter returns a fallback value, the ShouldSerialize method tells the serializer to skip absent
 * fields, and the setter calls the base class's OnPropertyChanged only when the stored value
 * changes. The three Persistable classes attach to PersistenceMaster.PersistableData as extensions
 * under field numbers 21019, 21020 and 21021, through their nested Extensions helpers.
 * ResourceKeyList and Menu each wrap a single repeated field.
 */
using System;
using System.Collections.Generic;

using System.ComponentModel;
using ProtoBuf;

namespace EA.Draneto.Network
{
  [global::ProtoBuf.ProtoContract()]
  public class PersistableCanvasComponent : global::SolneNia.Shared.BRADATOProtoBuf, global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Holds extension and unknown fields for this message; it stays null until protobuf-net asks
    /// for it with createIfMissing set.
    /// </summary>
    private global::ProtoBuf.IExtension __pbn__extensionData;
    /// <summary>
    /// A null backing field means the field was never set or read, which is distinct from an
    /// explicit 0.
    /// </summary>
    private ulong? __pbn__texture_id;
    private uint? __pbn__reveal_level;
    private uint? __pbn__effect;
    private string __pbn__time_stamp;
    private ulong? __pbn__stage_texture_id;
    private ulong? __pbn__overlay_texture_id;
    private ulong? __pbn__reveal_texture_id;
    /// <summary>
    /// The field is passed by ref so that the library can create the extension object and store it
    /// back into the field.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);
    [global::ProtoBuf.ProtoMember(1)]
    public ulong texture_id { get => __pbn__texture_id ?? (default); set { if (this.__pbn__texture_id == value) return; __pbn__texture_id = value; OnPropertyChanged("texture_id"); } }
    public bool ShouldSerializetexture_id() => __pbn__texture_id != null;
    /// <summary>
    /// default for ulong? is null, so this makes the field absent again and the getter falls back
    /// to 0; no change notification is raised.
    /// </summary>
    public void Resettexture_id() => __pbn__texture_id = default;

    [global::ProtoBuf.ProtoMember(2)]
    public uint reveal_level { get => __pbn__reveal_level ?? (default); set { if (this.__pbn__reveal_level == value) return; __pbn__reveal_level = value; OnPropertyChanged("reveal_level"); } }
    public bool ShouldSerializereveal_level() => __pbn__reveal_level != null;
    public void Resetreveal_level() => __pbn__reveal_level = default;

    /// <summary>
    /// When effect is unset, the getter returns uint.MaxValue (4294967295) rather than 0.
    /// Reseteffect assigns null, so after a reset the getter returns 4294967295 again.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3), global::System.ComponentModel.DefaultValue(uint.MaxValue)]
    public uint effect { get => __pbn__effect ?? (uint.MaxValue); set { if (this.__pbn__effect == value) return; __pbn__effect = value; OnPropertyChanged("effect"); } }
    public bool ShouldSerializeeffect() => __pbn__effect != null;
    public void Reseteffect() => __pbn__effect = default;

    [global::ProtoBuf.ProtoMember(4), global::System.ComponentModel.DefaultValue("")]
    public string time_stamp { get => __pbn__time_stamp ?? (""); set { if (global::System.String.Equals(__pbn__time_stamp, value, global::System.StringComparison.Ordinal)) return; __pbn__time_stamp = value; OnPropertyChanged("time_stamp"); } }
    public bool ShouldSerializetime_stamp() => __pbn__time_stamp != null;
    /// <summary>
    /// Assigning null here, unlike the default used by the nullable numeric resets, is what makes
    /// time_stamp absent again.
    /// </summary>
    public void Resettime_stamp() => __pbn__time_stamp = null;

    [global::ProtoBuf.ProtoMember(5)]
    public ulong stage_texture_id { get => __pbn__stage_texture_id ?? (default); set { if (this.__pbn__stage_texture_id == value) return; __pbn__stage_texture_id = value; OnPropertyChanged("stage_texture_id"); } }
    public bool ShouldSerializestage_texture_id() => __pbn__stage_texture_id != null;
    public void Resetstage_texture_id() => __pbn__stage_texture_id = default;

    [global::ProtoBuf.ProtoMember(6)]
    public ulong overlay_texture_id { get => __pbn__overlay_texture_id ?? (default); set { if (this.__pbn__overlay_texture_id == value) return; __pbn__overlay_texture_id = value; OnPropertyChanged("overlay_texture_id"); } }
    public bool ShouldSerializeoverlay_texture_id() => __pbn__overlay_texture_id != null;
    public void Resetoverlay_texture_id() => __pbn__overlay_texture_id = default;

    [global::ProtoBuf.ProtoMember(7)]
    public ulong reveal_texture_id { get => __pbn__reveal_texture_id ?? (default); set { if (this.__pbn__reveal_texture_id == value) return; __pbn__reveal_texture_id = value; OnPropertyChanged("reveal_texture_id"); } }
    public bool ShouldSerializereveal_texture_id() => __pbn__reveal_texture_id != null;
    public void Resetreveal_texture_id() => __pbn__reveal_texture_id = default;

    /// <summary>
    /// These helpers read and write this message as extension field 21019 on a PersistableData
    /// instance.
    /// </summary>
    public static class Extensions
    {
      /// <summary>
      /// A null obj returns null without touching the library; otherwise the extension value stored
      /// under 21019 is read and deserialized.
      /// </summary>
      public static PersistableCanvasComponent Getpersistable_data(PersistenceMaster.PersistableData obj) => obj is not null ? global::ProtoBuf.Extensible.GetValue<PersistableCanvasComponent>(obj, 21019) : null;
      /// <summary>
      /// AppendValue adds another occurrence of field 21019 rather than clearing earlier ones;
      /// protobuf merges repeated occurrences of a message-typed field when reading.
      /// </summary>
      public static void Setpersistable_data(PersistenceMaster.PersistableData obj, PersistableCanvasComponent value) => global::ProtoBuf.Extensible.AppendValue(obj, 21019, value);
    }
  }

  [global::ProtoBuf.ProtoContract()]
  public class PersistableDeathTracker : global::SolneNia.Shared.BRADATOProtoBuf, global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension __pbn__extensionData;
    private uint? __pbn__death_type;
    private ulong? __pbn__death_time;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

    /// <summary>
    /// Reads 0 when the field is absent; use ShouldSerializedeath_type to tell that apart from a
    /// stored 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1)]
    public uint death_type { get => __pbn__death_type ?? (default); set { if (this.__pbn__death_type == value) return; __pbn__death_type = value; OnPropertyChanged("death_type"); } }
    public bool ShouldSerializedeath_type() => __pbn__death_type != null;
    public void Resetdeath_type() => __pbn__death_type = default;

    [global::ProtoBuf.ProtoMember(2)]
    public ulong death_time { get => __pbn__death_time ?? (default); set { if (this.__pbn__death_time == value) return; __pbn__death_time = value; OnPropertyChanged("death_time"); } }
    public bool ShouldSerializedeath_time() => __pbn__death_time != null;
    public void Resetdeath_time() => __pbn__death_time = default;
    public static class Extensions
    {
      /// <summary>
      /// Field 21020 keeps this extension separate from the canvas data at 21019 and the ownable
      /// data at 21021 on the same PersistableData.
      /// </summary>
      public static PersistableDeathTracker Getpersistable_data(PersistenceMaster.PersistableData obj) => obj is not null ? global::ProtoBuf.Extensible.GetValue<PersistableDeathTracker>(obj, 21020) : null;
      /// <summary>
      /// The explicit type argument is the same one the compiler would infer from value.
      /// </summary>
      public static void Setpersistable_data(PersistenceMaster.PersistableData obj, PersistableDeathTracker value) => global::ProtoBuf.Extensible.AppendValue<PersistableDeathTracker>(obj, 21020, value);
    }
  }

  [global::ProtoBuf.ProtoContract()]
  public class PersistableOwnableComponent : global::SolneNia.Shared.BRADATOProtoBuf, global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension __pbn__extensionData;
    private ulong? __pbn__owner_household_id;
    private ulong? __pbn__owner_sim_id;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

    /// <summary>
    /// The owner id reads 0 when no owner was set. ShouldSerializeowner_household_id is the only
    /// way to tell an absent field from an explicit 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1)]
    public ulong owner_household_id { get => __pbn__owner_household_id ?? (default); set { if (this.__pbn__owner_household_id == value) return; __pbn__owner_household_id = value; OnPropertyChanged("owner_household_id"); } }
    public bool ShouldSerializeowner_household_id() => __pbn__owner_household_id != null;
    public void Resetowner_household_id() => __pbn__owner_household_id = default;

    [global::ProtoBuf.ProtoMember(2)]
    public ulong owner_sim_id { get => __pbn__owner_sim_id ?? (default); set { if (this.__pbn__owner_sim_id == value) return; __pbn__owner_sim_id = value; OnPropertyChanged("owner_sim_id"); } }
    public bool ShouldSerializeowner_sim_id() => __pbn__owner_sim_id != null;
    public void Resetowner_sim_id() => __pbn__owner_sim_id = default;

    public static class Extensions
    {
      /// <summary>
      /// Reads the extension stored under 21021, or returns null when obj is null.
      /// </summary>
      public static PersistableOwnableComponent Getpersistable_data(PersistenceMaster.PersistableData obj) => obj is not null ? global::ProtoBuf.Extensible.GetValue<PersistableOwnableComponent>(obj, 21021) : null;
      public static void Setpersistable_data(PersistenceMaster.PersistableData obj, PersistableOwnableComponent value) => global::ProtoBuf.Extensible.AppendValue(obj, 21021, value);
    }
  }

  [global::ProtoBuf.ProtoContract()]
  public class ResourceKeyList : global::SolneNia.Shared.BRADATOProtoBuf, global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension __pbn__extensionData;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

    /// <summary>
    /// The list is created with the object and has no setter, so it is never null. protobuf-net
    /// adds the decoded repeated entries of field 1 into this existing instance.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1)]
    public List<ResourceKey> resource_keys { get; } = new List<ResourceKey>();
  }

  [global::ProtoBuf.ProtoContract()]
  public class Menu : global::SolneNia.Shared.BRADATOProtoBuf, global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension __pbn__extensionData;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref __pbn__extensionData, createIfMissing);

    /// <summary>
    /// Like resource_keys, this getter-only list is filled in place during deserialization, and an
    /// empty list writes nothing.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1)]
    public List<Course> courses { get; } = new List<Course>();
  }
}
